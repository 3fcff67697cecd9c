namespace VelsaRio
{
	/// <summary>
	/// Marker state keeping both the trace point index and the measured value, for the marker and
	/// its delta reference.
	/// </summary>
	public struct HY_CATmarkerstruct  
	{
		public int modeflag;
		public byte contpeakflag;    //continuous peak flag
		public byte contvalleyflag;  //continuous valley flag
		
		/// <summary>
		/// Point fields are trace indices; the matching Val fields hold the measured value.
		/// </summary>
		public short MkPtX;               //Marker position point value X
		public short MkPtY;               //Marker position point value Y
		public double MkValX;             //Marker position value X
		public float MkValY;              //Marker position value Y
        
        public short MkPtDelX;            //delta marker position point value X
		public short MkPtDelY;            //delta marker position point value Y
		public double MkValDelX;          //delta marker position value X
		public float MkValDelY;           //delta marker position value Y
        public byte refmarkerstate;
        public short refmarker;
	}
}
