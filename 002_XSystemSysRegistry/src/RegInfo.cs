/*
 * Holds one registration record: codes, a status, limits kept as strings, a hardware code, warning
 * and expiry dates, and lists of subsystems and subsystem function names. Writing RegDate turns
 * the day counts into both dates and may move Status to Warning or Expiry, so the day counts must
 * be set before it. Static helpers read DescriptionAttribute text from enum values and map names
 * or descriptions back to SubSystem members, returning NoSubSystem when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

namespace XSystem.SysRegistry
{
    public class RegInfo
    {
        private List<SubSystem> lstSubSystem;
        private List<string> lstSubSystemFunction;

        private string m_regCode;
        private string m_releaseCode;
        private RegStatus m_status;

        /// <summary>
        /// The limits below are stored as text; only WarningDays and ExpiryDays are parsed, and
        /// only inside the RegDate setter.
        /// </summary>
        private string m_company;
        private string m_panels;
        private string m_warningDays;
        private string m_expiryDays;
        private string m_onePCUsed;

        private string m_PCHardwareCode;

        private DateTime m_warningDay;
        private DateTime m_expiryDay;

        public string RegCode
        {
            get { return m_regCode; }
            set { m_regCode = value; }
        }

        public string ReleaseCode
        {
            get { return m_releaseCode; }
            set { m_releaseCode = value; }
        }

        public RegStatus Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        public string CompanyName
        {
            get { return m_company; }
            set { m_company = value; }
        }

        public string PanelNumeber
        {
            get { return m_panels; }
            set { m_panels = value; }
        }

        public string WarningDays
        {
            get { return m_warningDays; }
            set { m_warningDays = value;  }
        }

        public string ExpiryDays
        {
            get { return m_expiryDays; }
            set { m_expiryDays = value; }
        }

        public string AllowsOnlyOnePC
        {
            get { return m_onePCUsed; }
            set { m_onePCUsed = value; }
        }

        public string PCHardwareCode
        {
            get { return m_PCHardwareCode; }
            set { m_PCHardwareCode = value; }
        }

        public DateTime WarningDate
        {
            get { return m_warningDay; }
            set { m_warningDay = value; }
        }

        public DateTime ExpiryDate
        {
            get { return m_expiryDay; }
            set { m_expiryDay = value; }
        }

        /// <summary>
        /// Write-only: the registration date itself is not kept, only the two dates derived from
        /// it.
        /// </summary>
        public DateTime RegDate
        {
            set 
            {
                // Convert.ToInt16 throws on non-numeric text or values outside -32768..32767, and
                // the setter then stops before either date is assigned.
                ExpiryDate = value.AddDays(Convert.ToInt16(ExpiryDays));
                WarningDate = value.AddDays(Convert.ToInt16(WarningDays));
                
                // Status is only changed when a date has passed; otherwise it keeps its earlier
                // value. With the defaults 45/60 and a date 50 days ago, the warning date was 5
                // days ago and the expiry date is 10 days ahead, giving Warning.
                if (WarningDate < DateTime.Now)
                    Status = RegStatus.Warning;

                // Checked after the warning test so Expiry wins: a date 100 days ago gives dates
                // 55 and 40 days past, so Status ends as Expiry.
                if (ExpiryDate < DateTime.Now)
                    Status = RegStatus.Expiry;
            }
        }

        public RegInfo()
        {
            // Starts as NoRegistry; the defaults below let RegDate work without further setup.
            Status = RegStatus.NoRegistry;
            lstSubSystem = new List<SubSystem>();

            lstSubSystemFunction = new List<string>();

            CompanyName = "Matrix";
            PanelNumeber = "10";
            WarningDays = "45";
            ExpiryDays = "60";
            AllowsOnlyOnePC = "False";
            PCHardwareCode = "";
        }

        public void ClearSubSystem()
        {
            lstSubSystem.Clear();
        }

        public void AddSubSystem(SubSystem subSystemItem)
        {
            lstSubSystem.Add(subSystemItem);
        }

        /// <summary>
        /// Returns the internal list itself, so changes made by the caller alter this record.
        /// </summary>
        public List<SubSystem> GetSusSystems()
        {
            return lstSubSystem;
        }

        public void AddSubSystemFunction(string subSystemFunction)
        {
            lstSubSystemFunction.Add(subSystemFunction);
        }

        /// <summary>
        /// Like GetSusSystems, this hands out the live list rather than a copy.
        /// </summary>
        public List<string> GetSubSystemFunctions()
        {
            return lstSubSystemFunction;
        }

        /// <summary>
        /// NoSubSystem = -1 is the not-found result of the lookup helpers below.
        /// </summary>
        public enum SubSystem : int
        {
            [Description("No SubSystem")] NoSubSystem = -1,
            [Description("X.80 Access Control System")] AccessGuardManagment = 0,
            [Description("X.80 Time Attendance System")] AttendanceManagement = 1,
            [Description("VELVATEC Manager System")] VELVATECManagement = 2
        }

        /// <summary>
        /// Released is 0 and the rest follow as 1 to 4 in declaration order.
        /// </summary>
        public enum RegStatus
        {
            Released = 0,
            Registered,
            Warning,
            Expiry,
            NoRegistry
        }

        public static string GetEnumDescription(object obj)
        {
            return GetEnumDescription(obj, false);
        }

        /// <summary>
        /// With isTop true the attribute is read from the type; otherwise from the enum field that
        /// matches obj's value.
        /// </summary>
        public static string GetEnumDescription(object obj, bool isTop)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            try
            {
                Type type = obj.GetType();
                DescriptionAttribute attribute = null;
                if (isTop)
                {
                    attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(type, typeof(DescriptionAttribute));
                }
                else
                {
                    // For a non-enum obj or an undefined value this throws; the empty catch then
                    // falls through to ToString.
                    FieldInfo fi = type.GetField(Enum.GetName(type, obj));
                    attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));
                }

                if ((attribute != null) && (!string.IsNullOrEmpty(attribute.Description)))
                    return attribute.Description;
            }
            catch
            {
            }
            // Fallback when there is no attribute or its text is empty; for example
            // RegStatus.Warning gives "Warning".
            return obj.ToString();
        }
        #region -- Sub-System part commom function

        /// <summary>
        /// Determinate item is SubSystem enum item or not.
        /// </summary>
        /// <param name="itemName">item name</param>
        /// <returns>A boolean value</returns>
        public static bool IsEnumItem(string itemName)
        {
            // The match is exact and case-sensitive, and "NoSubSystem" also counts as a member.
            foreach (SubSystem subSys in Enum.GetValues(typeof(SubSystem)))
            {
                if (itemName == subSys.ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determinate item is SubSystem enum item or not.
        /// </summary>
        /// <param name="item">SubSystem item.</param>
        /// <returns>A boolean value</returns>
        public static bool IsEnumItem(SubSystem item)
        {
            // A value cast from an undefined number, such as (SubSystem)5, gives false.
            foreach (SubSystem subSys in Enum.GetValues(typeof(SubSystem)))
            {
                if (item == subSys)
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Create a enum sub-System object
        /// </summary>
        /// <param name="subSystemName">subSystem enum name</param>
        public static SubSystem GetEnumSubSystemFromName(string subSystemName)
        {
            foreach (SubSystem subSys in Enum.GetValues(typeof(SubSystem)))
            {
                if (subSystemName == subSys.ToString())
                    return subSys;
            }

            // A miss gives the same result as the name "NoSubSystem", so callers can't tell the
            // two apart.
            return SubSystem.NoSubSystem;
        }

        public static SubSystem GetEnumSubSystemFromDesc(string subSystemDesc)
        {
            foreach (SubSystem subSys in Enum.GetValues(typeof(SubSystem)))
            {
                // Matches only the exact description text, for example the one on
                // AttendanceManagement; a member name does not match here.
                if (subSystemDesc == GetEnumDescription(subSys))
                    return subSys;
            }

            return SubSystem.NoSubSystem;
        }

        #endregion
    }
}
