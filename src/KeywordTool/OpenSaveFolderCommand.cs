/*
 * Opens the configured save location in Explorer: an existing file is selected in its folder,
 * otherwise the nearest existing folder of the path is opened.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Microsoft.VisualBasic.FileIO; // Add Reference

using BELLERO;

namespace KeywordTool
{
	class OpenSaveFolderCommand : Command
	{
		public OpenSaveFolderCommand( Form form )
			: base( form )
		{
		}
	
		public override void DoImpl( bool exec )
		{
			string path = Settings.Get.SavePath;
		
			// This check runs before the exec test, so a check-only call with exec false still
			// throws on an unset path.
			if( string.IsNullOrEmpty( path ) )
				throw new Exception( Properties.Resources.StringErrOpenSaveFolderNone );
			
			// With exec false the call only validates and opens nothing.
			if( ! exec )
				return;
			
			if( File.Exists( path ) )
			{
				string directory;
				
				PathUtil.FolderPath( path, out directory );
				
				ShellUtil.SelectByExplorer( path );
			}
			else
			{
				string existDirectory = PathUtil.ExistFolderPath( path );
			
				ShellUtil.OpenByExplorer( existDirectory );
			}
		}
	}
}
