using System;
using System.Windows.Forms;
using VELVATEC.lib.entity;

namespace VELVATEC.lib.forms
{
    /// <summary>
    /// Members are numbered from 0 in declared order, so inserting or reordering members changes
    /// their integer values.
    /// </summary>
    public enum Mask
    {
        /// <summary>
        /// No mask
        /// </summary>
        None,
        DateOnly,
        PhoneWithArea,
        IpAddress,
        /// <summary>
        /// Social Security Number.
        /// </summary>
        SSN,        
        /// <summary>
        /// Decimals only.
        /// </summary>
        Decimal,
        /// <summary>
        /// Digits only.
        /// </summary>
        Digit,
        /// <summary>
        /// Big Integers only.
        /// </summary>
        BigInteger,
    }
}
