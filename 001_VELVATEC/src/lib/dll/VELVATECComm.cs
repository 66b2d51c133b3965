/*
 * Wraps the functions of the native 8030.dll door-controller library behind static methods that
 * take plain ids or entity objects and return bools, numbers or entity records. Each public
 * wrapper first encodes the shared serial port number and a controller id into a CommData block.
 * It then calls the native function up to nRetry times, pumping the UI message queue before each
 * attempt, and stops at the first SUCCESS reply. All attempts are gated by a shared stop flag, so
 * StartTransaction must be called before any request and EndTransaction cancels the remaining
 * retries. OpenComport should precede the requests so that com_port matches the opened port.
 */
using System;
using System.Runtime.InteropServices;
using VELVATEC.lib.entity;
namespace VELVATEC.lib.dll
{
	internal class VELVATECComm
	{
		/// <summary>
		/// Port number reused by every wrapper when it builds CommData; OpenComport overwrites it.
		/// </summary>
		private static int _com_port=1;
		/// <summary>
		/// Starts true, so every retry loop is skipped and each wrapper returns its failure value
		/// until StartTransaction clears it.
		/// </summary>
		private static bool _bStop=true;
		/// <summary>
		/// Upper bound of attempts per native call; with the default of 1 each request is tried
		/// once, and 0 or a negative value means no attempt at all.
		/// </summary>
		private static int _nRetry=1;
		#region 通讯回应值定义
		/// <summary>
		/// Reply codes returned by the native functions; most wrappers accept only SUCCESS, while
		/// ReqCardOrPwd tests EXIST and NOEXIST.
		/// </summary>
		public const ushort SUCCESS = 0x53;
		public const ushort FAIL = 0x57;
		public const ushort INVALID = 0x56;
		public const ushort NOMEMORY = 0x4D;
		public const ushort EXIST = 0x45;
		public const ushort NOEXIST = 0x4E;
		#endregion 

		#region 函数定义
		[DllImport("8030.dll")]
		private static extern ushort OpenComport(Byte comport);
		[DllImport("8030.dll")]
		private static extern ushort CloseComport(Byte comport);
		[DllImport("8030.dll")]
		public static extern ushort SetReaderTime(ref CommData comm_data,ref SysTime rd_time);
		[DllImport("8030.dll")]
		private static extern ushort ReqReaderTime(ref CommData comm_data,ref SysTime rd_time);
		[DllImport("8030.dll")]
		private static extern ushort ChangeMasterPwd(ref CommData comm_data,uint old_pwd,uint new_pwd);
		[DllImport("8030.dll")]
		private static extern ushort SetCardPwdOpMode(ref CommData comm_data,Byte  OpMode);
		[DllImport("8030.dll")]
		private static extern ushort ReqCardPwdOpMode(ref CommData comm_data,ref Byte OpMode);
		[DllImport("8030.dll")]
		private static extern ushort ResetParamToFactory(ref CommData comm_data);
		[DllImport("8030.dll")]
		private static extern ushort SetLockOpenTime(ref CommData comm_data,Byte  LockOpenTime);
		[DllImport("8030.dll")]
		private static extern ushort ReqLockOpenTime(ref CommData comm_data,ref Byte LockOpenTime);
		[DllImport("8030.dll")]
		public static extern ushort SetGlobalPwd(ref CommData comm_data,uint global_pwd);
		[DllImport("8030.dll")]
		private static extern ushort ReqGlobalPwd(ref CommData comm_data,ref uint global_pwd);
		[DllImport("8030.dll")]
		private static extern ushort SetTimeZone(ref CommData comm_data,Byte  tz_name, Byte tz_index, ref TimeZone StartTZ, ref TimeZone EndTZ);
		[DllImport("8030.dll")]
		public static extern ushort ReqTimeZone(ref CommData comm_data, Byte tz_name, Byte tz_index, ref TimeZone StartTZ, ref TimeZone EndTZ);
		[DllImport("8030.dll")]
		private static extern ushort SetTimeZoneEn(ref CommData comm_data,bool PwdEn,bool LockEn,bool AlarmEn);
		[DllImport("8030.dll")]
		private static extern ushort ReqTimeZoneEn(ref CommData comm_data,ref bool PwdEn,ref bool LockEn,ref bool AlarmEn);
		[DllImport("8030.dll")]
		private static extern ushort AddCardOrPwd(ref CommData comm_data,Byte add_type,short order,ulong add_value);
		[DllImport("8030.dll")]
		private static extern ushort ReqCardOrPwd(ref CommData comm_data,Byte req_type,ulong req_value,ref ushort order);
		[DllImport("8030.dll")]
		private static extern ushort DelCardOrPwd(ref CommData comm_data,Byte del_type,ulong del_value);
		[DllImport("8030.dll")]
		private static extern ushort ReqCardAndPwdInf(ref CommData comm_data, ref Byte master_cnt,ref ushort user_cnt,ref Byte pwd_cnt);
		[DllImport("8030.dll")]
		private static extern ushort DelAllCardOrPwd(ref CommData comm_data, Byte del_type);
		[DllImport("8030.dll")]
		public static extern ushort SetAlarmParam(ref CommData comm_data,bool AjarEn,bool AbnormalEn,Byte AjarTime);
		[DllImport("8030.dll")]
		private static extern ushort ReqAlarmParam(ref CommData comm_data,ref bool AjarEn,ref bool AbnormalEn,ref Byte AjarTime);
		[DllImport("8030.dll")]
		public static extern ushort ReqRecordCnt(ref CommData comm_data,ref Byte MaxEventCnt,ref ushort MaxDoorCnt,ref Byte EventCnt,ref ushort DoorCnt);
		[DllImport("8030.dll")]
		private static extern ushort GetRecord(ref CommData comm_data,ref Byte RecordType,ref Record rec_record);
		[DllImport("8030.dll")]
		private static extern ushort PcOpenDoor(ref CommData comm_data);
		#endregion
		#region 结构数据的定义
		/// <summary>
		/// Both fields are fixed 4-byte buffers filled by ToComData with three decimal digits and a
		/// terminating zero byte.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public  struct CommData
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public Byte[] port;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
			public Byte[] reader_id;
		}
		/// <summary>
		/// Five bytes hold a four-digit time string plus its terminating zero, as produced by
		/// toTimeZone.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public  struct TimeZone
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
			public Byte[] ucTime;
		}
		/// <summary>
		/// Seventeen bytes hold the 16-character date/weekday/time string built by GetSysTime and
		/// parsed back by ReqReaderTime, plus a terminating zero.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public  struct SysTime
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
			public Byte[] reader_time;
		}
		/// <summary>
		/// Filled by the native GetRecord; year is stored as an offset from 2000, which
		/// toEntryRecord and toEventRecord add back.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public  struct Record
		{
			public Byte year;
			public Byte month;
			public Byte day;
			public Byte hour;
			public Byte minute;
			public Byte second;
			public Byte record_code;
			public Byte reader_mark;
			public ushort order;
			public ulong card_pwd_value;
		}
		#endregion 

		#region 函数封装
		#region 辅助函数
		#region 属性定义
		static public int com_port
		{
			set
			{
				_com_port = value;
			}
			get
			{
				return _com_port;
			}
		}
		/// <summary>
		/// Read-only from outside; only StartTransaction and EndTransaction change the underlying
		/// flag.
		/// </summary>
		static public bool bStop
		{
			get
			{
				return _bStop;
			}
		}
		static public int nRetry
		{
			set
			{
				_nRetry = value;
			}
			get
			{
				return _nRetry;
			}
		}
		#endregion 

		#region  格式转换函数
		/// <summary>
		/// Pads each number to three digits and appends a zero byte, e.g. port 1 and controller 12
		/// give "001\0" and "012\0", each exactly the 4 bytes the struct declares; only values up
		/// to 999 keep that length.
		/// </summary>
		private static CommData ToComData(int com_port,int ctrl_id)
		{
			CommData comm_data;
			String str_tmp;
			str_tmp = com_port.ToString().PadLeft(3,'0')+'\0';
			comm_data.port = System.Text.Encoding.Default.GetBytes(str_tmp);
			str_tmp = ctrl_id.ToString().PadLeft(3,'0')+'\0';
			comm_data.reader_id=System.Text.Encoding.Default.GetBytes(str_tmp);

			return comm_data;
		}
		/// <summary>
		/// Left-pads to four characters and terminates, so "830" becomes "0830\0", matching the
		/// 5-byte TimeZone buffer; strings longer than four characters are not shortened.
		/// </summary>
		private static TimeZone toTimeZone(string tz_str)
		{
			TimeZone time_zone;
			time_zone.ucTime = System.Text.Encoding.Default.GetBytes(tz_str.PadLeft(4,'0')+'\0');
			return time_zone;
		}
		/// <summary>
		/// Builds yyyyMMdd, a two-digit weekday and HHmmss from the local clock, 8+2+6 = 16
		/// characters plus a zero byte, the 17 bytes SysTime declares.
		/// </summary>
		private static SysTime GetSysTime()
		{
			string str,date,time,week;
			SysTime sys_time;
			DateTime now = DateTime.Now;
			date = now.ToString("yyyyMMdd");
			week="";
			// Weekdays are numbered Monday = 01 through Sunday = 07, unlike DayOfWeek where Sunday
			// is 0.
			switch ( now.DayOfWeek )
			{
				case DayOfWeek.Monday:
					week = "01";break;
				case DayOfWeek.Tuesday:
					week = "02";break;
				case DayOfWeek.Wednesday:
					week = "03";break;
				case DayOfWeek.Thursday:
					week = "04";break;
				case DayOfWeek.Friday:
					week = "05";break;
				case DayOfWeek.Saturday:
					week = "06";break;
				case DayOfWeek.Sunday:
					week = "07";break;
			}
			time = now.ToString("HHmmss");
			str = date+week+time;
			sys_time.reader_time = System.Text.Encoding.Default.GetBytes(str+'\0');
			return sys_time;
		}
		private static entity.EntryRecord toEntryRecord(Record rec)
		{
			
			// The DateTime constructor throws ArgumentOutOfRangeException if the device sends an
			// impossible field such as month 0.
			System.DateTime time = new System.DateTime(rec.year+2000,rec.month,rec.day,rec.hour,rec.minute,rec.second);
			return new entity.EntryRecord(rec.card_pwd_value,rec.record_code,rec.reader_mark,rec.order,time);
		}
		private static VELVATEC.lib.entity.VELVATECEvent toEventRecord(Record rec)
		{
			System.DateTime time = new System.DateTime(rec.year+2000,rec.month,rec.day,rec.hour,rec.minute,rec.second);
			return new VELVATEC.lib.entity.VELVATECEvent(rec.record_code,time);
		}
		#endregion 
		#endregion 
		/////////////////////////////////////////////////
		#region 通讯函数
		static public bool OpenComport(int comport)
		{
			com_port = comport;
			return (OpenComport((Byte)comport)==SUCCESS);
		}

		static public bool CloseComport()
		{
			return (CloseComport((Byte)com_port)==SUCCESS);
		}

		/// <summary>
		/// The device reports the mode as a character-based byte, so subtracting 0x31 maps 0x31 to
		/// 0 and 0x33 to 2; on failure the method returns FAIL (0x57 = 87), which callers must tell
		/// apart from a mode.
		/// </summary>
		static public int ReqCardPwdOpMode(int ctrl_id)
		{
			Byte OpMode = 0;
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( ReqCardPwdOpMode(ref comm_data,ref OpMode ) == SUCCESS )
					return OpMode-0x31;
			}
			return FAIL;
		}

		/// <summary>
		/// Any answer other than FAIL counts as the controller being present; because
		/// ReqCardPwdOpMode retries too, a missing controller costs up to nRetry × nRetry native
		/// calls.
		/// </summary>
		static public bool ScanCtrl(int ctrl_id)
		{
			int i;
			
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqCardPwdOpMode(ctrl_id) != FAIL)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Must run before any wrapper call, since every retry loop checks the stop flag before
		/// each attempt.
		/// </summary>
		static public void StartTransaction()
		{
			_bStop = false;
		}
		static public bool ProcessStatus()
		{
			return !_bStop;
		}
		/// <summary>
		/// Because each attempt calls Application.DoEvents, a UI handler can call this mid-request
		/// and the running loop ends at its next check.
		/// </summary>
		static public void EndTransaction()
		{
			_bStop = true;
		}

		/// <summary>
		/// A SUCCESS reply with type 0 yields an empty record, 1 an event and 2 an entry record;
		/// any other type falls through and triggers another attempt, and null is returned once
		/// attempts run out.
		/// </summary>
		static public VELVATEC.lib.entity.IRecord GetRecord(int ctrl_id)
		{
			Byte RecordType = 0;
			Record rec = new Record();
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( GetRecord(ref comm_data,ref RecordType,ref rec ) == SUCCESS )
				{
					switch(RecordType)
					{
						case 0:
							return new VELVATEC.lib.entity.EmptyRecrod();
						case 1:
							return toEventRecord(rec);						
						case 2:
							return toEntryRecord(rec);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Parses the 16-character reply in the GetSysTime layout: year at 0–3, month at 4–5, day
		/// at 6–7, the weekday at 8–9 skipped, and the time at 10–15.
		/// </summary>
		static public System.DateTime ReqReaderTime(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			SysTime sys_time = new SysTime();
			int iresult = ReqReaderTime(ref comm_data,ref sys_time);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
                iresult = ReqReaderTime(ref comm_data, ref sys_time);
				if( iresult == SUCCESS )
				{
					string sys_str="";
					for(int j =0;j<16;j++)
					{
						// Each byte is cast directly to a char, which reads the ASCII digits
						// correctly; the zero terminator at index 16 is not read.
						sys_str+=(char)(sys_time.reader_time[j]);
					}
					int year,month,day,hour,minute,second;
					try
					{
						year=Convert.ToInt32(sys_str.Substring(0,4));
						month=Convert.ToInt32(sys_str.Substring(4,2));
						day=Convert.ToInt32(sys_str.Substring(6,2));
						hour=Convert.ToInt32(sys_str.Substring(10,2));
						minute=Convert.ToInt32(sys_str.Substring(12,2));
						second=Convert.ToInt32(sys_str.Substring(14,2));
						return new System.DateTime(year,month,day,hour,minute,second);
					}
					catch
					{
						// Unparsable digits or an impossible date produce the same fixed fallback
						// as a failed request, so callers cannot tell the two apart.
						return new System.DateTime(1999,01,01,01,01,01);
					}
				}
			}
			return new System.DateTime(1999,01,01,01,01,01);
		}
		
		static public bool SetAlarmParam(Controller ctrl)
		{
            CommData comm_data = ToComData(com_port, ctrl.ctrl_id);
            // Any nonzero setting enables the alarm, whereas SetTimeZoneEn enables a flag only for
            // the exact value 1.
            bool AjarEn = ctrl.opl_alarm == 0 ? false : true;
            bool AbnormalEn = ctrl.ab_alarm == 0 ? false : true;
            // The cast keeps only the low 8 bits in an unchecked context, e.g. 300 is sent as 44.
            Byte ajar_time = (Byte)ctrl.over_time;

			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(SetAlarmParam(ref comm_data,AjarEn,AbnormalEn,ajar_time) == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool SetCardPwdOpMode(Controller ctrl)
		{
			CommData comm_data = ToComData(com_port,ctrl.ctrl_id);
            // Reverses the mapping in ReqCardPwdOpMode: entry_mode 2 is sent as 0x33.
            Byte OpMode = (Byte)(ctrl.entry_mode + 0x31);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(SetCardPwdOpMode(ref comm_data,OpMode) == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool SetGlobalPwd(Controller ctrl)
		{
			CommData comm_data = ToComData(com_port,ctrl.ctrl_id);
            UInt32 global_pwd = ctrl.globa_pwd;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(SetGlobalPwd(ref comm_data,global_pwd) == SUCCESS)
					return true;
			}
			return false;
		}

        static public bool SetTimeZone(VELVATEC.lib.entity.TimeZone tz)
		{
            CommData comm_data = ToComData(com_port, tz.ctrl_id);
            TimeZone StartTZ = toTimeZone(tz.start_tz);
            TimeZone EndTZ = toTimeZone(tz.end_tz);
            Byte tz_name = (Byte)tz.tzType;
            Byte tz_index = (Byte)tz.tzIndex;

			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(SetTimeZone(ref comm_data,tz_name, tz_index,ref StartTZ,ref EndTZ) == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool SetTimeZoneEn(Controller ctrl)
		{
            CommData comm_data = ToComData(com_port, ctrl.ctrl_id);
			int i;
            // Only the value 1 enables a flag; 2 or -1 are sent as false.
            bool PwdEn = ctrl.tz_pwd == 1 ? true : false;
            bool LockEn = ctrl.tz_lock == 1 ? true : false;
            bool AlarmEn = ctrl.tz_alarm == 1 ? true : false;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(SetTimeZoneEn(ref comm_data,PwdEn,LockEn,AlarmEn) == SUCCESS)
					return true;
			}
			return false;
		}
		static public bool SetReaderTime(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			// The local clock is sampled once before the loop, so every retry sends the same
			// timestamp.
			SysTime sys_time = GetSysTime();
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( SetReaderTime(ref comm_data,ref sys_time) == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool AddCardholder(entity.CardHolder holder)
		{
			CommData comm_data = ToComData(com_port,holder.ctrl_id);
			ushort iresult=0;
			ulong card_number = System.Convert.ToUInt64(holder.card_no);
			int i;
            for (i = 0; i < nRetry && !bStop; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // card_type 0 maps to device type 1 with the sequence number, 1 maps to type 0
                // with order 0, and 2 maps to type 2; any other card_type leaves iresult at 0,
                // which never equals SUCCESS, so the method returns false after its retries.
                switch (holder.card_type)
                {
                    case 0:
                        iresult = AddCardOrPwd(ref comm_data, 1, (short)holder.seq, card_number);
                        break;
                    case 1:
                        iresult = AddCardOrPwd(ref comm_data, 0, 0, card_number);
                        break;
                    case 2:
                        iresult = AddCardOrPwd(ref comm_data, 2, (short)holder.seq, card_number);
                        break;
                }
				if(iresult == SUCCESS)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Clears device types 0, 1 and 2 in that order, each stage getting its own nRetry attempts
		/// because the inner loops reset i. A failing stage returns false at once, and types
		/// already cleared stay cleared.
		/// </summary>
		static public bool DelAllCardholder(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(DelAllCardOrPwd(ref comm_data,0) == SUCCESS)
				{
					for(i = 0;i<nRetry&&!bStop;i++)
					{
						System.Windows.Forms.Application.DoEvents();
						if(DelAllCardOrPwd(ref comm_data,1) == SUCCESS)
						{
							for(i = 0;i<nRetry&&!bStop;i++)
							{
								System.Windows.Forms.Application.DoEvents();
								if(DelAllCardOrPwd(ref comm_data,2) == SUCCESS)
									return true;
							}
							return false;
						}
					}
					return false;
				}
			}
			return false;
		}
		static public bool DelCardholder(entity.CardHolder holder)
		{
			CommData comm_data = ToComData(com_port,holder.ctrl_id);
			ulong card_number = System.Convert.ToUInt64(holder.card_no);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				int iresult=0;
				// Uses the same card_type to device type mapping as AddCardholder; iresult stays 0
				// for unknown types, so they are retried and then reported as failure.
				switch(holder.card_type)
				{
					case 0:
						iresult = DelCardOrPwd(ref comm_data,1,card_number);
						break;
					case 1:
						iresult = DelCardOrPwd(ref comm_data,0,card_number);
						break;
					case 2:
						iresult = DelCardOrPwd(ref comm_data,2,card_number);
						break;
				}
				if(iresult == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool SetLockOpenTime(Controller ctrl)
		{
            CommData comm_data = ToComData(com_port, ctrl.ctrl_id);
            Byte lock_open_time = (Byte)ctrl.open_time;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( SetLockOpenTime(ref comm_data,lock_open_time) == SUCCESS)
					return true;
			}
			return false;
		}

		static public bool ChangeSysPwd(int ctrl_id,uint old_pwd,uint new_pwd)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ChangeMasterPwd(ref comm_data,old_pwd,new_pwd) == SUCCESS)
					return true;
			}
			return false;
		}

		
		/// <summary>
		/// Masking a Byte with 255 only widens it to int without changing the value.
		/// </summary>
		static public VELVATEC.lib.entity.CtrllerCardInfo ReqCardAndPwdInfo(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			Byte MasterCnt =0;
			ushort UserCnt=0;
			Byte PwdCnt=0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqCardAndPwdInf(ref comm_data,ref MasterCnt,ref UserCnt,ref PwdCnt) == SUCCESS)
					return new CtrllerCardInfo(MasterCnt,UserCnt,PwdCnt&255);
			}
			return null;
		}

		static public VELVATEC.lib.entity.CtrllerRecordInfo ReqRecrodInfo(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			Byte max_event_cnt =0;
			ushort max_door_cnt=0;
			Byte event_cnt=0;
			ushort door_cnt = 0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqRecordCnt(ref comm_data,ref max_event_cnt,ref max_door_cnt,ref event_cnt,ref door_cnt) == SUCCESS)
					return new CtrllerRecordInfo(max_event_cnt&255,max_door_cnt,event_cnt&255,door_cnt);
			}
			return null;
		}

		/// <summary>
		/// Gets the lock open time.
		/// </summary>
		/// <param name="ctrl_id">The control_id.</param>
		static public int ReqLockOpenTime(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			Byte lock_open_time = 0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqLockOpenTime(ref comm_data,ref lock_open_time) == SUCCESS)
					return lock_open_time & 255;
			}
			return -1;
		}

		/// <summary>
		/// Requests the alarm param.
		/// </summary>
		/// <param name="ctrl_id">The control_id.</param>
		static public VELVATEC.lib.entity.CtrllerAlarmInfo ReqAlarmParam(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			bool AjarEn=false;
			bool AbnormalEn=false;
			Byte AjarTime=0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqAlarmParam(ref comm_data,ref AjarEn,ref AbnormalEn,ref AjarTime)==SUCCESS)
					return new CtrllerAlarmInfo(AbnormalEn,AjarEn,AjarTime);
			}
			return null;
		}

		static public VELVATEC.lib.entity.TzSetInfo ReqTimeZoneEn(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			bool PwdEn=false;
			bool LockEn=false;
			bool AlarmEn=false;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if(ReqTimeZoneEn(ref comm_data,ref PwdEn,ref LockEn,ref AlarmEn)==SUCCESS)
					return new TzSetInfo(PwdEn,LockEn,AlarmEn);
			}
			return null;
		}

		/// <summary>
		/// A long return type holds the full uint range and still leaves -1 free as the failure
		/// value.
		/// </summary>
		static public long ReqGlobalPwd(int ctrl_id)
		{
			CommData comm_data= ToComData(com_port,ctrl_id);
			uint global_pwd = 0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( ReqGlobalPwd(ref comm_data,ref global_pwd) == SUCCESS)
					return global_pwd;
			}
			return -1;
		}

		/// <summary>
		/// Resets the ctrl.
		/// </summary>
		/// <param name="ctrl_id">The control_id.</param>
		static public bool ResetCtrl(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( ResetParamToFactory(ref comm_data) == SUCCESS)
					return true;
			}
			return false;
		}
		
		static public bool PcOpenDoor(int ctrl_id)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				if( PcOpenDoor(ref comm_data) == SUCCESS)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Maps card types the same way as AddCardholder, and unknown types are passed through
		/// unchanged. EXIST returns the number with its device slot order, and NOEXIST returns an
		/// empty CardInfo. Any other reply causes a retry, and null after the last attempt means
		/// the device never answered with either code.
		/// </summary>
		static public CardInfo ReqCardOrPwd(int ctrl_id,int card_type,ulong card_no)
		{
			CommData comm_data = ToComData(com_port,ctrl_id);
			ushort result=0;
			ushort order =0;
			int i;
			for(i = 0;i<nRetry&&!bStop;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				int req_type = card_type;
				switch(card_type)
				{
					case 0:
						req_type = 1;break;
					case 1:
						req_type = 0;break;
					case 2:
						req_type = 2;break;
				}
				result = ReqCardOrPwd(ref comm_data,(byte)req_type,card_no,ref order);
				if(result == EXIST)
					return new CardInfo(card_no,order);
				if(result == NOEXIST)
					return new CardInfo();
			}
			return null;
		}

		#endregion 
	
		#endregion 
	}
}
