/*
 * Starts the application with a splash view, passing it the last command-line argument when that
 * names an existing file ending in .lts, and an empty string otherwise.
 */
namespace CarroDeLaCompra
{
	using System;
	using System.Windows.Forms;
	
	internal static class Program
	{
		[ MTAThread ]
		static void Main( string[] args)
		{
			string lstFile = string.Empty;
			
			if( args.Length > 0 )
			{
				if( System.IO.File.Exists(args[args.Length - 1]) )
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(args[args.Length - 1]);
				
					if( fileInfo.Extension == ".lts" )
					{
						lstFile = args[ args.Length - 1 ];
					}
				}
			}
			
			Application.Run(new Views.SplashView(lstFile));
		}
	}
}
