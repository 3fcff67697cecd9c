/*
 * Holds one frequency and amplitude pair with a 16-bit connect flag.
 */
namespace VelsaRio
{
	using System;
	
	public struct HY_pointstruct{
		public double freq;
		public double amp;
		public Int16 connectEn;
	}
}
