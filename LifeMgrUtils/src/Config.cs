/*
 * Keeps program settings in an XML file whose root element has one child element per setting name,
 * and reads and writes them by name. Initialize must run first: it resolves the file path, creates
 * a file holding only a root element if none exists, and loads the document that every other
 * method shares. Each typed GetConfigSetting reads and parses a child element's text, but if the
 * element is missing it appends one, stores the caller's current value as a default and leaves
 * that value unchanged. Each SaveConfigSetting sets one element's text and then writes the whole
 * document to the save path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LifeMgrUtils
{
	public class Config
	{
		/// <summary>
		/// Resolved path the document was loaded from; only Initialize sets it.
		/// </summary>
		string	configFile = "";

		private XmlDocument docConfig = null;
		/// <summary>
		/// Target of every save; Initialize sets it to the load path, and SaveFileName can later
		/// point it elsewhere.
		/// </summary>
		private string saveFilePath = null;
			
		/// <summary>
		/// Returns false after logging if resolving, creating, loading or clearing attributes
		/// throws; the document may then be null, and later calls end in caught exceptions.
		/// </summary>
		public virtual bool Initialize(string configFilePath)
		{

			try
			{
				// Determine the path of the config file used
				configFile = CreateFilePath(configFilePath);	
				saveFilePath = configFile;
				
				// Create the file if it does not already exist (which it should)
				if (!File.Exists(configFile))
				{
					docConfig = new XmlDocument();	
					docConfig.LoadXml("<root/>");
					docConfig.Save(configFile);
				}
				else
				{
					docConfig = new XmlDocument();

					docConfig.Load(configFile);
				}			
				// Make sure the file is NOT read only
				File.SetAttributes(configFile, FileAttributes.Normal);
			}
			catch (Exception e)
			{
				LogException(e);
				return false;
			}
			
			return true;
		}


		private static void LogException(Exception ex)
		{
			Logger.TraceWriteLine(Logger.FormatExceptionMsg("", ex));
		}
		private static void LogException(Exception ex, string logMsg)
		{
			Logger.TraceWriteLine(Logger.FormatExceptionMsg(logMsg, ex));
		}
		private static void LogError(string logMsg)
		{
			Logger.TraceWriteLine(logMsg);
		}
		/// <summary>
		/// A bare name such as "config.xml" has no directory part, so it resolves to "config.xml"
		/// in the executable's folder; any exception gives an empty string, which makes saves skip
		/// writing.
		/// </summary>
		private static string CreateFilePath(string filePath)
		{
			try
			{
				// Determine the path of the config.xml file used
				string dirPath = Path.GetDirectoryName(filePath);
				if (dirPath == "")
				{
					dirPath = Path.GetDirectoryName(Application.ExecutablePath);
				}
				string strFilePath = dirPath + "\\" + Path.GetFileName(filePath);

				return strFilePath;
			}
			catch (Exception e)
			{
				LogException(e);
				return string.Empty;
			}
		}


		/// <summary>
		/// Only redirects where saves go; the loaded document and the load path stay as they are.
		/// </summary>
		public string SaveFileName
		{
			set
			{	
				saveFilePath = CreateFilePath(value);
			}
		}


		// *****************************************************************************
        // Returns: the document
        // *****************************************************************************
        public XmlDocument GetDocument()
        {
            return this.docConfig;
        }

		public bool GetConfigSetting(string theName, ref string theValue)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					// Passes the caller's value in as the default, so on a missing element the ref
					// value is returned unchanged.
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        // Setting names are used as XPath expressions relative to the root, so a
                        // name that is not a valid path throws and is logged.
                        theValue = docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim();
					}
				}

					
			}
			catch ( Exception ex )
			{
				LogException( ex, theName );
			}

			// Returns true even when reading failed, unlike the other overloads.
			return true;
		}

		public bool GetConfigSetting(string theName, ref bool theValue)
		{
			return GetConfigSetting(theName, ref theValue, true);
		}

		/// <summary>
		/// Returns true only when no element of that name existed, after appending an empty one and
		/// saving the boxed value into it. GetElementsByTagName searches all descendants, while
		/// reads use SelectSingleNode on the root's children.
		/// </summary>
		private bool CreateElement(string theName, object theValue)
		{
			XmlNodeList nodeList = docConfig.DocumentElement.GetElementsByTagName(theName);
			if (nodeList.Count == 0)
			{
				XmlElement el = docConfig.CreateElement(theName);
				docConfig.DocumentElement.AppendChild(el);
			    SaveConfigSetting(theName, ref theValue);
              
                return true;
			}
			return false;

		}

		public bool GetConfigSetting(string theName, ref bool theValue, bool bLogException)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        // Text that Boolean.Parse rejects throws before the assignment, so the
                        // caller's value is kept and false is returned.
                        theValue = Boolean.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				// The bLogException overloads let callers suppress logging while still getting
				// false on failure.
				if( bLogException ) LogException( ex, theName );
				return false;
			}

			return true;
		}

		public bool GetConfigSetting(string theName, ref uint theValue)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        // The text is parsed with the current culture, the same culture ToString
                        // uses when values are saved, so they read back consistently only under an
                        // unchanged culture.
                        theValue = uint.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				LogException( ex, theName );
				return false;
			}

			return true;
		}

		public bool GetConfigSetting(string theName, ref short theValue)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        theValue = short.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				LogException( ex, theName );
				return false;
			}

			return true;
		}

		public bool GetConfigSetting(string theName, ref float theValue)
		{
			return GetConfigSetting(theName, ref theValue, true);
		}

		public bool GetConfigSetting(string theName, ref float theValue, bool bLogException)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        theValue = float.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				if( bLogException ) LogException( ex, theName );
				return false;
			}

			return true;
		}

		public bool GetConfigSetting(string theName, ref double theValue)
		{
			return GetConfigSetting(theName, ref theValue, true);
		}

		public bool GetConfigSetting(string theName, ref double theValue, bool bLogException)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
                        theValue = Double.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				if( bLogException ) LogException( ex, theName );
				return false;
			}

			return true;
		}

		public bool GetConfigSetting(string theName, ref int theValue)
		{
			return GetConfigSetting(theName, ref theValue, true);
		}

		public bool GetConfigSetting(string theName, ref int theValue, bool bLogException)
		{
			try
			{
				if (docConfig.DocumentElement != null)
				{
					bool bCreated = CreateElement(theName, theValue);
					if (!bCreated)
					{
						theValue = int.Parse(docConfig.DocumentElement.SelectSingleNode(theName).InnerText.Trim());
					}
				}

					
			}
			catch ( Exception ex )
			{
				if( bLogException ) LogException( ex, theName );
				return false;
			}

			return true;
		}


		/// <summary>
		/// A name with no matching element leaves node null; the resulting exception is logged and
		/// false returned. Writing is skipped only when the save path is empty.
		/// </summary>
		public bool SaveConfigSetting( string theName, string theValue )
		{
			try
			{
				if ( docConfig.DocumentElement != null )
				{			
					System.Xml.XmlNode node = docConfig.DocumentElement.SelectSingleNode( theName );
					node.InnerText = theValue;
				}

				if ( saveFilePath.Length != 0 )
				{
					// The whole document is written on every call, including any defaults appended
					// earlier.
					docConfig.Save( saveFilePath );
				}				
			}
			catch ( Exception ex )
			{
				LogException( ex, theName );
				return false;
			}


			return true;
		}

		public bool SaveConfigSetting( string theName, bool theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}

		public bool SaveConfigSetting( string theName, uint theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}

		public bool SaveConfigSetting( string theName, int theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}

		public bool SaveConfigSetting( string theName, float theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}

		public bool SaveConfigSetting( string theName, double theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}

		public bool SaveConfigSetting( string theName, short theValue )
		{
			return SaveConfigSetting(theName, theValue.ToString());
		}


		/// <summary>
		/// Dispatches on the exact runtime type of the boxed value. A type that matches no branch,
		/// such as short, writes nothing and returns true.
		/// </summary>
		public bool SaveConfigSetting( string theName, ref object theValue )
		{
			bool	retVal = true;

			if ( theValue.GetType() == typeof(string))
			{
				retVal =  SaveConfigSetting( theName, (string) theValue );
			}
			else if ( theValue.GetType() == typeof(bool))
			{
				retVal =  SaveConfigSetting( theName, (bool) theValue );
			}
			else if ( theValue.GetType() == typeof(int))
			{
				retVal =  SaveConfigSetting( theName, (int) theValue );
			}
			else if ( theValue.GetType() == typeof(uint))
			{
				retVal =  SaveConfigSetting( theName, (uint) theValue );
			}
			else if ( theValue.GetType() == typeof(double))
			{
				retVal =  SaveConfigSetting( theName, (double) theValue );
			}
			else if ( theValue.GetType() == typeof(float))
			{
				retVal =  SaveConfigSetting( theName, (float) theValue );
			}

			return retVal;
		}

	} // End class Config
} // End namespace LifeMgrUtils
