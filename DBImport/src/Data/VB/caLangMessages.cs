/*
 * Loads the message table for the language named by currentLanguage in the service configuration
 * file: the constructor picks that language's message file name, builds its path under the service
 * folder and stores what XMLMsgs.InitMessages returns in Messages.
 */
using System.Collections;


namespace DBImport.Data.VB
{
	public class caLangMessages
	{

		//Messages hashtable

		public Hashtable Messages;

		public caLangMessages() : base()
		{

			//Select proper XML message file

			string msgfileName;

			switch (XMLconfig.ReadConfigElement(Vars.defaultAppPath + @"\service\DBImport.xml", "currentLanguage"))
			{
				case "gr":
					msgfileName = Vars.defaultAppPath + @"\service\" + XMLconfig.ReadConfigElement(Vars.defaultAppPath + @"\service\DBImport.xml", "grmsgFile");
					break;
				case "en":
					msgfileName = Vars.defaultAppPath + @"\service\" + XMLconfig.ReadConfigElement(Vars.defaultAppPath + @"\service\DBImport.xml", "enmsgFile");
					break;
				// Any value other than "gr" or "en" falls back to the gr message file.
				default:
					msgfileName = Vars.defaultAppPath + @"\service\" + XMLconfig.ReadConfigElement(Vars.defaultAppPath + @"\service\DBImport.xml", "grmsgFile");
					break;
			}
			Messages = XMLMsgs.InitMessages(msgfileName);
		}
	}
}
