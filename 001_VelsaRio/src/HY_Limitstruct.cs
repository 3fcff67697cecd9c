using System;

namespace VelsaRio
{
	/// <summary>
	/// Variant limit record using int fields and adding a limit line value and an amplitude
	/// threshold.
	/// </summary>
	public struct HY_Limitstruct{
		public Int16 pointn;
		public int limitTypeMode;
		public int limitlineEn;
		public double limitlineval;
		public int limitEn;         //limit enable/disable
		public byte limitThresholdEn;      //amplitude threshold enable
		public float limitThresholdVal;  //threshold value
		public double marginLimitValue;    //margin limit value
		public int marginLimitEn;          //margin limit enable/disable
		public int testLimitResult;        //test limit result
		public int testMarginResult;       //test value result
		public Int16 pointNumber;  // count of point
		public pointstruct[] point;
	}
}
