using System;
using System.Reflection;
using System.IO;

namespace GetEnvUtl
{
	/// <summary>
	/// GetAppPath の概要の説明です。
	/// </summary>
	public class GetAppPath
	{
		string	myAppFullPath;
		string	myAppDir;
		string	myFileName;
		string	myBasePath;
		public string AppFullPath
		{
			get{ return myAppFullPath; }
		}
		public string AppDir
		{
			get{ return myAppDir; }
		}
		public string FileName
		{
			get{ return myFileName; }
			set{ myFileName = value; }
		}
		public string BasePath
		{
			get{ return myBasePath; }
		}
		public GetAppPath()
		{
			myAppFullPath = Path.GetFullPath(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			myAppDir      = Path.GetDirectoryName( myAppFullPath );
			myFileName    = Path.GetFileName( myAppFullPath );
			myBasePath    = "";
			string[] workStr;
			int n,i;
			workStr       = myAppFullPath.Split( new Char[]{ Path.DirectorySeparatorChar } );
			// Keeps every path segment except the last four, split on the platform's separator, so
			// "C:\A\B\C\D\app.exe" gives "C:\A\" and "/A/B/C/D/app.exe" gives "/A/" before the
			// trailing separator is removed.
			for( n=workStr.GetLength(0),i=0;i<(n-4);i++ )
			{
				myBasePath = myBasePath + workStr[i] + Path.DirectorySeparatorChar;
			}
			// Stays empty when the path has four or fewer segments.
			if( myBasePath.Length > 0 )
				myBasePath    = myBasePath.Substring(0 , myBasePath.Length -1);
		}
	}
}
