/*
 * Reads and writes a user's saved alerts as an XML file, Alerts.pf, kept in the user's
 * Portfolio\Alerts folder under the startup path. LoadAlertData turns each DATA element under a
 * single Alerts root into a CAlertData keyed by the element's inner text. It fills
 * m_objHashTableAlertData, adds release-reminder entries to m_objHashAlertReminderKeys as well,
 * and can then start alert and reminder processing. WriteAlertData rebuilds the same file from a
 * given table, keeping only alerts whose key is in m_objHashAlertRecords. The attribute names
 * written by one method are the ones the other reads, so a change to either must be made in both.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using System.IO;
using TickerPlant_UI;
using System.Xml;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns 0 after a read, or -1 when the file is absent or any step throws. With
		/// f_bProcessAlert true the alert table is emptied first, so afterwards it holds only the
		/// file's alerts, and processing runs at the end. With false, loaded alerts are merged over
		/// what the table already holds.
		/// </summary>
		public short LoadAlertData(bool f_bProcessAlert)
		{

			if (f_bProcessAlert)
				m_objHashTableAlertData.Clear();
			// Cleared on every call before the file check, so it is blank even when -1 is
			// returned.
			m_strUserLoginId = "";
			string l_strPreferencesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Preferences.dat";
			string l_strPortfolioFilePath = "";
			string filePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Alerts";
			if (!filePath.EndsWith(@"\"))
				filePath += @"\";
			l_strPortfolioFilePath = filePath + "Alerts.pf";
			try
			{
				XmlDocument l_objPortfolioDoc = new XmlDocument();
				l_objPortfolioDoc.XmlResolver = null;
				// An absent file returns -1 without logging. If f_bProcessAlert was true, the
				// alert table stays empty.
				if (!File.Exists(l_strPortfolioFilePath))
					return -1;
				// Read through a stream: Load(string) takes the name as a URL, which under Mono turns the Windows spelling
				// "<folder>\<user>\Portfolio\Alerts\Alerts.pf" into another file (as Preferences.dat, CMDITerminalApp.LoadPreferences.cs).
				using (FileStream l_objStream = new FileStream(l_strPortfolioFilePath, FileMode.Open, FileAccess.Read))
					l_objPortfolioDoc.Load(l_objStream);
				if (l_objPortfolioDoc.HasChildNodes)
				{
					XmlNodeList l_objNodeList = l_objPortfolioDoc.GetElementsByTagName("Alerts");
					// DATA elements are read only when exactly one Alerts element exists. With
					// zero or several, nothing is loaded and nothing is processed, but the method
					// still returns 0.
					if (l_objNodeList.Count == 1)
					{
						XmlNode l_objParentNode = l_objNodeList[0];
						for (int l_intCounter = 0; l_intCounter < l_objParentNode.ChildNodes.Count; l_intCounter++)
						{
							if (l_objParentNode.ChildNodes[l_intCounter].Name == "DATA")
							{
								CAlertData l_objAlertData = new CAlertData();
								XmlNode l_objPortfolioNode = l_objParentNode.ChildNodes[l_intCounter];
								// Keys, SymbolInfo, Entity, Operator, Value, Message, Active and
								// Continuous must all be present. A missing one makes the indexer
								// return null, the .Value access throws, and the catch below
								// deletes the whole file.
								l_objAlertData.m_strKey = l_objPortfolioNode.Attributes["Keys"].Value;
								l_objAlertData.m_strSymbolInfo = l_objPortfolioNode.Attributes["SymbolInfo"].Value;
								l_objAlertData.m_strEntity = l_objPortfolioNode.Attributes["Entity"].Value;
								l_objAlertData.m_strOperator = l_objPortfolioNode.Attributes["Operator"].Value;
								l_objAlertData.m_strValue = l_objPortfolioNode.Attributes["Value"].Value;
								l_objAlertData.m_strMessage = l_objPortfolioNode.Attributes["Message"].Value;
								// Only the exact text "Yes" gives true; "yes", "No" or any other
								// text gives false.
								if (l_objPortfolioNode.Attributes["Active"].Value == "Yes")
								{
									l_objAlertData.m_bActive = true;
								}
								else
								{
									l_objAlertData.m_bActive = false;
								}
								if (l_objPortfolioNode.Attributes["Continuous"].Value == "Yes")
									l_objAlertData.m_bContinous = true;
								else
									l_objAlertData.m_bContinous = false;
								// The inner text is the table key, so with two DATA elements
								// carrying the same text, only the later one is kept.
								l_objAlertData.m_strRefKey = l_objPortfolioNode.InnerText;
								// CreatedOn is the one optional attribute. Without it,
								// m_strPlacedTime keeps the CAlertData default.
								if (l_objPortfolioNode.Attributes["CreatedOn"] != null)
								{
									l_objAlertData.m_strPlacedTime = l_objPortfolioNode.Attributes["CreatedOn"].Value;
								}

								if (!m_objHashTableAlertData.ContainsKey(l_objAlertData.m_strRefKey))
								{
									m_objHashTableAlertData.Add(l_objAlertData.m_strRefKey, l_objAlertData);
								}
								else
								{
									m_objHashTableAlertData[l_objAlertData.m_strRefKey] = l_objAlertData;
								}
								// The reminder table is never cleared here, so entries from
								// earlier loads remain until an entry with the same key replaces
								// them.
								if (l_objAlertData.m_strEntity == "IN ADVANCE OF RELEASE")
								{
									if (!m_objHashAlertReminderKeys.ContainsKey(l_objAlertData.m_strRefKey))
									{
										m_objHashAlertReminderKeys.Add(l_objAlertData.m_strRefKey, l_objAlertData);
									}
									else
									{
										m_objHashAlertReminderKeys[l_objAlertData.m_strRefKey] = l_objAlertData;
									}
								}
							}
						}
						if (f_bProcessAlert)
						{
							ProcessAlertInfo();
							ProcessAlertReminders();
						}
					}
				}
			}
			catch
			{
				// After any failure the file is logged, deleted and -1 is returned, so the next
				// load finds no file.
				CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_ALERT_APP_FILENAME, "LoadAlertData()", "LoadAlertData() Failed.", CErrorLog.enmErrorType.ERROR);
				File.Delete(l_strPortfolioFilePath);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Always returns 0, and writes nothing when m_strUserId is empty. Otherwise it creates the
		/// Alerts folder if needed and overwrites Alerts.pf.
		/// </summary>
		public short WriteAlertData(Hashtable f_objHashTableAlertData)
		{
			if (!string.IsNullOrEmpty(m_strUserId))
			{
				string l_strPortfolioPath = "";
				string filePath = (TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio" + @"\" + "Alerts");
				if (!Directory.Exists(filePath))
				{
					Directory.CreateDirectory(filePath);
				}
				if (!filePath.EndsWith(@"\"))
					filePath = filePath + @"\";
				l_strPortfolioPath = filePath + "Alerts.pf";
				XmlDocument l_objPortfolioDoc = new XmlDocument();

				if (!File.Exists(l_strPortfolioPath))
				{
					File.Delete(l_strPortfolioPath);
				}
				// The writer creates or truncates the file, leaving only an empty Alerts root.
				// That root is then loaded so DATA nodes can be appended to it. A null encoding
				// makes the writer use UTF-8.
				XmlTextWriter l_objXMLTextWriter = new XmlTextWriter(l_strPortfolioPath, null);
				l_objXMLTextWriter.WriteStartElement("Alerts");
				l_objXMLTextWriter.WriteEndElement();
				l_objXMLTextWriter.Close();
				// through a stream, as the read above: the file the writer made is not the one Load(string) names under Mono
				using (FileStream l_objStream = new FileStream(l_strPortfolioPath, FileMode.Open, FileAccess.Read))
					l_objPortfolioDoc.Load(l_objStream);
				if (l_objPortfolioDoc.HasChildNodes)
				{
					XmlNodeList l_objNodeList = l_objPortfolioDoc.GetElementsByTagName("Alerts");
					if (l_objNodeList.Count == 1)
					{
						XmlAttribute l_objAttrib;
						XmlNode l_objParentNode = l_objNodeList[0];

						IDictionaryEnumerator l_enumerator = f_objHashTableAlertData.GetEnumerator();
						while (l_enumerator.MoveNext())
						{
							CAlertData l_objAlertData = (CAlertData)l_enumerator.Value;
							// Alerts whose m_strKey has no entry in m_objHashAlertRecords are left
							// out of the saved file.
							if (m_objHashAlertRecords.ContainsKey(l_objAlertData.m_strKey))
							{
								XmlNode l_objNewPortfolioNode = l_objPortfolioDoc.CreateNode(XmlNodeType.Element, "DATA", "");
								l_objNewPortfolioNode.InnerText = l_objAlertData.m_strRefKey;
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Keys");
								l_objAttrib.Value = l_objAlertData.m_strKey;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("SymbolInfo");
								l_objAttrib.Value = l_objAlertData.m_strSymbolInfo;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Entity");
								l_objAttrib.Value = l_objAlertData.m_strEntity;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Operator");
								l_objAttrib.Value = l_objAlertData.m_strOperator;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Value");
								l_objAttrib.Value = l_objAlertData.m_strValue;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Message");
								l_objAttrib.Value = l_objAlertData.m_strMessage;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Active");
								// Active is taken from the bool stored in m_objHashAlertRecords
								// under the alert's key, not from m_bActive. A stored value that
								// is not a bool makes the cast throw.
								if ((bool)m_objHashAlertRecords[l_objAlertData.m_strKey])
									l_objAttrib.Value = "Yes";
								else
									l_objAttrib.Value = "No";
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);

								l_objAttrib = l_objPortfolioDoc.CreateAttribute("Continuous");
								if (l_objAlertData.m_bContinous)
									l_objAttrib.Value = "Yes";
								else
									l_objAttrib.Value = "No";
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objAttrib = l_objPortfolioDoc.CreateAttribute("CreatedOn");
								l_objAttrib.Value = l_objAlertData.m_strPlacedTime;
								l_objNewPortfolioNode.Attributes.Append(l_objAttrib);
								l_objParentNode.AppendChild(l_objNewPortfolioNode);
							}
						}
						// The order of DATA elements follows the Hashtable's enumeration order,
						// which is unspecified.
						l_objPortfolioDoc.Save(l_strPortfolioPath);
					}
				}
			}
			return 0;
		}
	}
}
