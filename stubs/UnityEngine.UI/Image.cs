// Stand-in for Unity's UI package (UnityEngine.UI): the Image's fill amount only. Not Unity's code.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}
	}
}
