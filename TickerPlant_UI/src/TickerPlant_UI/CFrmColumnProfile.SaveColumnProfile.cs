/*
 * Saves the current column layout as a profile file. It reads each selected column's numeric id
 * and pairs it with a width, taken from m_objColumnWidthHash when one is stored there and from a
 * per-id default otherwise. It then writes an XML file that holds only an empty root element named
 * after the profile, loads that file into m_objXMLDocReadFormFile, and passes the id/width array
 * and the path to WriteToXML. An existing file is replaced only when m_bCheckForSaveProfile is set
 * and the user answers Yes. Returns -1 only when WriteToXML reports -1, otherwise 0.
 */
using System;
using System.Xml;
using System.IO;
using ZedGraph;

using System.Web;
using System.Web.Services;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_UI;

namespace TickerPlant_UI
{
    public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
    {


        #region SaveColumnProfile
        private short SaveColumnProfile()
        {
            // An empty combo text keeps the profile name already held in m_strProfileName.
            if (m_ComboProfileName.Text != "")
            {
                m_strProfileName = m_ComboProfileName.Text;
            }
            #region Initialize Variables

            // Row 0 holds column ids and row 1 their widths, sized to the list count; when ids are
            // skipped, the trailing slots past iColumnIndex stay zero.
            int[,] iColumnId = new int[2, m_ListViewSelectedCols.Items.Count];
            int iColumnRow = 0;
            int iColumnWidthRow = 1;
            int iColumnIndex = 0;
            int i, iColID;
            int iDefaultWidth;
            string strColName, strPath;

            #endregion Initialize Variables

            #region Add Selected Cols to ColumnArray

            for (i = 0; i < m_ListViewSelectedCols.Items.Count; i++)
            {
                strColName = m_ListViewSelectedCols.Items[i].Name;
                // Item names must be numeric strings: a non-numeric name throws FormatException,
                // while a null name converts to 0 and is skipped by the switch.
                iColID = Convert.ToInt32(strColName);

                // Maps each known id to a default width, for example id 100 gives 70 and id 199
                // gives 300.
                switch (iColID)
                {
                    case 142: case 143: case 144: case 145: case 146:
                        iDefaultWidth = 3;
                        break;

                    case 106: case 107: case 110: case 122:
                    case 130: case 131: case 132: case 133: case 134:
                    case 147: case 148: case 149: case 150: case 151: case 152: case 153: case 154:
                    case 155: case 156: case 157: case 158: case 159: case 160: case 161:
                    case 171: case 177: case 179: case 181: case 183: case 184:
                    case 189: case 190: case 193: case 194:
                    case 296: case 297: case 298: case 299: case 300:
                        iDefaultWidth = 60;
                        break;

                    case 100:
                        iDefaultWidth = 70;
                        break;

                    case 104: case 105: case 108: case 109: case 111:
                    case 112: case 113: case 114: case 115: case 116: case 117: case 118: case 119:
                    case 121: case 126:
                    case 135: case 136: case 137: case 138: case 139: case 140:
                    case 288: case 289: case 290: case 291: case 292: case 293: case 294: case 295:
                        iDefaultWidth = 80;
                        break;

                    case 198: case 251: case 252: case 253: case 254: case 259: case 260: case 264:
                    case 267: case 268: case 269: case 270: case 271: case 272: case 273: case 274:
                    case 275: case 276: case 277: case 278: case 279: case 280: case 281: case 282:
                    case 283: case 284: case 285: case 286: case 287:
                    case 301: case 302: case 303: case 304: case 305: case 306:
                        iDefaultWidth = 90;
                        break;

                    case 101: case 103: case 120: case 127:
                    case 162: case 163: case 164: case 165: case 166: case 167: case 168: case 169: case 170:
                    case 172: case 173: case 174: case 178: case 180: case 182:
                    case 186: case 187: case 188: case 191: case 192:
                    case 200: case 201: case 202: case 203: case 204: case 205: case 206: case 207:
                    case 209: case 210: case 211: case 212: case 213: case 214: case 215: case 216: case 217:
                    case 218: case 219: case 220: case 221: case 222: case 223: case 224: case 225: case 226:
                    case 227: case 228: case 229: case 230: case 231: case 232: case 233: case 234:
                    case 239: case 240: case 241: case 242: case 243: case 244: case 245: case 246:
                    case 257:
                        iDefaultWidth = 100;
                        break;

                    case 102: case 175: case 176: case 255:
                        iDefaultWidth = 120;
                        break;

                    case 141: case 185: case 195: case 196: case 197: case 208:
                    case 256: case 258: case 261: case 262: case 263: case 265: case 266:
                        iDefaultWidth = 130;
                        break;

                    case 125:
                        iDefaultWidth = 140;
                        break;

                    case 235: case 236: case 237: case 238:
                    case 247: case 248: case 249: case 250:
                        iDefaultWidth = 142;
                        break;

                    case 199:
                        iDefaultWidth = 300;
                        break;

                    #region Default
                    default:
                        // Unknown ids are dropped without advancing iColumnIndex, so the ids that
                        // are stored stay packed at the start of the array.
                        continue;
                        #endregion Default
                }//end of switch

                iColumnId[iColumnRow, iColumnIndex] = iColID;
                // A stored width overrides the default, for example id 125 with a stored 200 keeps
                // 200, and without one gets 140.
                if (m_objColumnWidthHash.Contains(iColID))
                {
                    iColumnId[iColumnWidthRow, iColumnIndex] =
                        (int)(m_objColumnWidthHash[iColID]);
                }
                else
                {
                    iColumnId[iColumnWidthRow, iColumnIndex] = iDefaultWidth;
                }
                iColumnIndex++;
            }//End of for 
            #endregion Add Selected Cols to ColumnArray


            #region Write To XML Column Profile

            // A folder F and profile name N give the path F\N.pf.
            strPath = m_strColumnProfileFolderPath + "\\" + m_strProfileName + ".pf";
            if (!Directory.Exists(m_strColumnProfileFolderPath))
            {
                Directory.CreateDirectory(m_strColumnProfileFolderPath);
            }
            // An existing file is never appended to; it is either deleted and rebuilt, or left as
            // it is and nothing is written.
            if (File.Exists(strPath))
            {
                if (m_bCheckForSaveProfile)
                {
                    DialogResult Diag_Result =
                        CTopMostMessageBox.Show("ColumnProfile Changed.Do You Want to Overwrite?", "Column Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Diag_Result == DialogResult.Yes)
                    {
                        File.Delete(strPath);
                    }
                    else
                    {
                        // When the user declines, the combo's selection handler is run again with
                        // null arguments before returning without saving.
                        m_ComboProfileName_SelectedIndexChanged(null, null);
                        return 0;
                    }
                }
                else
                {
                    // Without the check flag, the existing file is kept, the flag is cleared, and
                    // the method returns at once.
                    m_bCheckForSaveProfile = false;
                    return 0;
                }
            }
            // A null encoding makes XmlTextWriter write UTF-8; the file gets only an empty root
            // element named after the profile.
            XmlTextWriter objXmlWriter = new XmlTextWriter(strPath, null);
            try
            {
                objXmlWriter.WriteStartElement(m_strProfileName);
                objXmlWriter.WriteEndElement();
            }
            finally
            {
                // Closing in finally releases the file handle even when writing fails, so the file
                // can be opened again just below.
                objXmlWriter.Close();
            }
            //load in in xmldoc.. (through a stream: the path names the file the writer above made, which
            // Load(string) would take as a URL)
            using (FileStream objStream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
            {
                // Fills the shared document with the new root element before WriteToXML runs,
                // which is the order the rest of the method relies on.
                m_objXMLDocReadFormFile.Load(objStream);
            }
            // A -1 from WriteToXML is logged to the column profile log and returned to the caller.
            if (-1 == WriteToXML(iColumnId, strPath))
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "SaveColumnProfile()", "Error while Writing in Column Profile XML file.", enumMessageType.MSG_ERR);
                return -1;
            }

            #endregion Write To XML Column Profile
            // Reached after the file was created and WriteToXML did not report -1.
            return 0;
        }
        #endregion SaveColumnProfile
    }
}
