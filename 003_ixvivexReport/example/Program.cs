using System;
using System.Windows.Forms;

namespace _ixvivex.Report.Exemplo
{
	/// <summary>
	/// Lists a grid of products in the report viewer: mono _ixvivex.Report.Exemplo.exe
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmExemplo());
		}
	}
}
