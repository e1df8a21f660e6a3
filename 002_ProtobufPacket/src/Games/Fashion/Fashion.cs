using System.Collections.Generic;

namespace Games.Fashion
{
	/// <summary>
	/// One fashion the player owns: which of its colours are collected, the colour worn, and the
	/// effect visual of each colour (both lists indexed by colour).
	/// </summary>
	public class Fashion
	{
		public int FashionId = -1;
		public int CurColor = 0;
		public List<bool> ColorCollect = new List<bool>();
		public List<int> EffectVisual = new List<int>();

		public bool IsValid()
		{
			return FashionId >= 0;
		}

		public bool IsColorCollected(int nColor)
		{
			return nColor >= 0 && nColor < ColorCollect.Count && ColorCollect[nColor];
		}
	}
}
