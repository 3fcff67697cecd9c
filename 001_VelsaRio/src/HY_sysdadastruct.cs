/*
 * Defines value structs for system information: version and serial strings, GPS position doubles
 * with hemisphere bytes, and system and GPS dates and times split into separate byte and short
 * fields.
 */
using System;
namespace VelsaRio
{
	public struct HY_sysinformation{
		public Int16 fileversion;
		public string rfno;
		public string lono;
		public string tgno;
		public string mainsn;
		public string consn;
		public string cbversion;
		public string bspversion;
		public string mcuversion;
		public string dspversion;
		public string fpgaversion;
		public string rfcalversion;
		public string compiletime;
		public string hostid;
		public double gpsmsl;
		public double gpslongitude;
		public double gpslatitude;
		public byte gpsns;
		public byte gpsew;
		public string gpslatstr;
		public string gpslonstr;
		/// <summary>
		/// These four nested structs are zeroed in a default instance, while the string fields
		/// above start null.
		/// </summary>
		public HY_date sysdate;
		public HY_time systime;
		public HY_date gpsdate;
		public HY_time gpstime;
		public string machineModule;
		public string firmwaredate;
	}
	
	public struct HY_date{
		public byte day;
		public byte date;
		public byte month;
		public Int16 year;
	}
	
	public struct HY_time{
		public byte msecond;
		public byte second;
		public byte minute;
		public byte hour;
	}
}
