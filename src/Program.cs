/*
 * Entry point that runs the LightsOut window until it closes.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace LightsOut
{
	static class Program
	{
		[MTAThread]
		static void Main()
		{			
			Application.Run(new LightsOut());
		}
	}
}
