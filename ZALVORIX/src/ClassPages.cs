/*
 * Parses an RTF byte array in a first pass that gathers document-wide settings before the main
 * parse. It builds a table of matching brace positions, copies each stylesheet style's control
 * words in front of every \sN use, reads the font and color tables, records page size and margins
 * per section, and finds the smallest paragraph left edge. It then seeds TextFormat with base
 * formatting runs spanning the whole input and places the cursor in PageProperties. A second scan
 * hands each header and footer group to Parser.ParseLineCorrect and stores the streams it
 * produces. The bracket tables in TextFormat must be rebuilt after any bytes are inserted, since
 * every later group lookup reads them.
 */
using System;
using System.Collections;
using ZALVORIX.mht;

namespace ZALVORIX
{
		#region Struct	
		
		/// <summary>
		/// Carries the tag kind chosen for output; a new instance starts with div.
		/// </summary>
		public class eTagStylet
		{
			private eTags _Tags = eTags.div;
			public eTags Tags
			{
				get { return _Tags; }
				set { _Tags = value; }
			}
				
		}


		/// <summary>
		/// Shared record for font table entries (name, RTF font number, charset) and for color
		/// table entries, where fontName holds a six-digit hex string and item holds the color
		/// index. The parameterless constructor gives Helvetica, number 0, charset 0.
		/// </summary>
		public class structName
		{
			public string fontName;
			public int item;
			public int charset;
			public structName()
			{
				charset = 0;
				item = 0;
				fontName = "Helvetica";
			}
			public structName(structName psf)
			{
				this.charset = psf.charset;
				this.item = psf.item;
				this.fontName = psf.fontName;
			}
		}
		#endregion		 //	Struct 
		
		/// <summary>
		/// Page geometry in pixels plus the writing cursor (curx, cury) and the current page; the
		/// ar* lists hold one value per document section, indexed by section number.
		/// </summary>
		public class PageProperties
		{
			public int curPage;
			public float curx, cury;
			public float pageMarginLeft, pageMarginRight,pageMarginTop, pageMarginBottom;
			public float pageWidth,pageHeight;
			public float textWidth,textHeight;
			public ArrayList arPageMarginLeft, arPageMarginRight, arPageMarginTop, arPageMarginBottom;
			public ArrayList arPageWidth, arPageHeight;
			public PageProperties()
			{
				curPage = 0;
				pageMarginLeft = 48F;
				pageMarginRight = 206.40F;
				pageMarginTop = 48F;
				pageMarginBottom = 96F;
				pageWidth = 816F;
				pageHeight = 1056F;
				// With the defaults the text area is 816 - 206.4 - 48 = 561.6 wide and 1056 - 48 -
				// 96 = 912 high.
				textWidth = pageWidth - pageMarginRight - pageMarginLeft;
				textHeight = pageHeight - pageMarginTop - pageMarginBottom;
				arPageMarginLeft = new ArrayList();
				arPageMarginRight = new ArrayList();
				arPageMarginTop = new ArrayList();
				arPageMarginBottom = new ArrayList();
				arPageWidth = new ArrayList();
				arPageHeight = new ArrayList();
			}
			/// <summary>
			/// Copies the scalar page values and cursor of p; the margin lists are new and empty
			/// rather than shared with p, so per-section values are not carried over.
			/// </summary>
			public PageProperties(PageProperties p)
			{
				PagePropertiesCopy(p);
				arPageMarginLeft = new ArrayList();
				arPageMarginRight = new ArrayList();
				arPageMarginTop = new ArrayList();
				arPageMarginBottom = new ArrayList();
			}

			/// <summary>
			/// Copies only scalar fields; none of the ar* lists are touched.
			/// </summary>
			public void PagePropertiesCopy(PageProperties p)
			{
				this.curx = p.curx;
				this.cury = p.cury;
				this.curPage = p.curPage;
				this.pageMarginLeft = p.pageMarginLeft;
				this.pageMarginRight = p.pageMarginRight;
				this.pageMarginTop = p.pageMarginTop;
				this.pageMarginBottom = p.pageMarginBottom;
				this.pageWidth = p.pageWidth;
				this.pageHeight = p.pageHeight;
				this.textWidth = p.textWidth;
				this.textHeight = p.textHeight;
			}

			/// <summary>
			/// Integer division drops the remainder. For example, 1440 gives 96 and 1450 also gives
			/// 96.
			/// </summary>
			public int Tw2Px(int tw)
			{
				return tw/15;
			}

		}
		
		/// <summary>
		/// Has no fields; results are written into the TextFormat and PageProperties arguments or
		/// into the ref byte array.
		/// </summary>
		public class Pages
		{
			/// <summary>
			/// Builds two lowercase hex digits from the high and low nibble: each nibble is offset
			/// from '0', and values past '9' are moved to start at 'a'. For 200, 200/16 = 12 gives
			/// 60, which is moved to 99 ('c'), and 200%16 = 8 gives '8', so the result is "c8".
			/// </summary>
			private string ByteToHex(byte b)
			{
				ByteClass bb = new ByteClass(10);
				bb.Add((byte)((b/16) + 48));
				if(bb.b[0] > 57) bb.b[0] = (byte)(97 + bb.b[0] - 58);
				bb.Add((byte)((b%16) + 48));
				if(bb.b[1] > 57) bb.b[1] = (byte)(97 + bb.b[1] - 58);
				return bb.ByteToString();
			}

			/// <summary>
			/// Returns the closing brace position of the innermost group that contains posStart.
			/// The outer loop walks opening positions back from the last one to the first that lies
			/// before posStart, and the inner loop continues back from there to the first group
			/// whose close lies after posStart. Index i of both lists describes one group, so the
			/// tables from CutBracketsWrite must be current for the bytes being searched.
			/// </summary>
			private int CutBrackets(TextFormat tf, int posStart)
			{
				int i = tf.arPosOpenBrackets.Count - 1;
				for(; i>=0;i--)
				{
					if((int)tf.arPosOpenBrackets[i] < posStart)
					{
						for(; i >=0;i--)
						{
							if((int)tf.arPosCloseBrackets[i] > posStart) return (int)tf.arPosCloseBrackets[i];
						}
						break;
					}
				}

				return (int)tf.arPosCloseBrackets[i];
			}

			/// <summary>
			/// Fills arPosOpenBrackets and arPosCloseBrackets with matched pairs for the group that
			/// starts at byte 0. Entry 0 stands for that outer group, so byte 0 is taken as its '{'
			/// and scanning starts at byte 1. A close position of 0 marks a group still open.
			/// Returns the position of the brace closing the outer group, or the array length if
			/// the input ends first.
			/// </summary>
			private int CutBracketsWrite(byte[] rtfByte, TextFormat tf)
			{
				tf.arPosOpenBrackets.Clear();
				tf.arPosCloseBrackets.Clear();
				tf.arPosOpenBrackets.Add(0);
				tf.arPosCloseBrackets.Add(0);
				int BrackCount = 1;
				int j = 0;
				int i = 0;
				// BrackCount counts groups opened and j counts groups closed; when they are equal,
				// the outer group has closed.
				for (; BrackCount != j && i < rtfByte.Length;)
				{
					i++;
					if (i > rtfByte.Length - 1)
					{
						return i;
					}
					// A backslash makes the next byte literal, so escaped braces such as \{ are
					// skipped and never counted.
					if (rtfByte[i] != 0x5c)
					{
						if (rtfByte[i] == 0x7d)
						{
							j += 1;
							// After this close, BrackCount - j groups stay open, so the innermost
							// open one is the (BrackCount - j + 1)-th entry still holding 0.
							// posBracketArray finds that entry, and the close position is stored
							// at its index.
							tf.arPosCloseBrackets[this.posBracketArray(((BrackCount - j)), tf)] = i;
						}
						if (rtfByte[i] == 0x7b)
						{
							tf.arPosOpenBrackets.Add(i);
							tf.arPosCloseBrackets.Add(0);
							BrackCount++;
						}
					}
					else
					{
						i++;
					}
				}
				return i;
			}



			/// <summary>
			/// Read header and footer and calculate propertesis page all page
			/// </summary>
			public void FirstView(ref byte[] rtfByte, 
				ref int posEndRtf, 
				TextFormat tf, 
				PageProperties pp, 
				eOutputFormat eo, 
				eImageStyle ims,
				ArrayList arImg,
				eTagStylet tags,eTextStyle ts,TableStyleClass tbls,ref int progress, ref mhtImageCollection f_objImgCol)
			{
				// The brace tables must exist before any CutBrackets call below.
				CutBracketsWrite(rtfByte, tf);
			
				// Section 0 starts with the current page values; each \sect appends a copy of the
				// last section, and page and margin words overwrite the entry at tf.sectNumber.
				pp.arPageMarginLeft.Add(pp.pageMarginLeft);
				pp.arPageMarginRight.Add(pp.pageMarginRight);
				pp.arPageMarginTop.Add(pp.pageMarginTop);
				pp.arPageMarginBottom.Add(pp.pageMarginBottom);
				pp.arPageWidth.Add(pp.pageWidth);
				pp.arPageHeight.Add(pp.pageHeight);
				// Break kind for section 0, matching what each \sect appends; \sbknone later sets
				// the last entry to 1.
				tf.sectSbk.Add((int)3);
				int pos = 0;
				pp.curPage = -1;
				int posRtfEnd = posEndRtf;
				// Large start value meaning no paragraph seen yet; each \par lowers it to the
				// smallest left edge found.
				int alignmentY = 1000000;
				// addHeaderMargin holds the latest \fi value and addHeaderfMargin the latest \li
				// value, both in pixels; they carry over from one paragraph to the next until
				// another \fi or \li is read.
				int addHeaderMargin = 0;
				int addHeaderfMargin = 0;

				while (pos < posRtfEnd - 6) 
				{
					if (rtfByte[pos] == '\\')
					{
					// Stylesheet
					if (   rtfByte[pos] == '\\' 
						&& pos + 11 < rtfByte.Length
						&& rtfByte[pos + 1] == 's' 
						&& rtfByte[pos + 2] == 't' 
						&& rtfByte[pos + 3] == 'y' 
						&& rtfByte[pos + 4] == 'l' 
						&& rtfByte[pos + 5] == 'e' 
						&& rtfByte[pos + 6] == 's' 
						&& rtfByte[pos + 7] == 'h' 
						&& rtfByte[pos + 8] == 'e' 
						&& rtfByte[pos + 9] == 'e' 
						&& rtfByte[pos + 10] == 't' 
						&& TestCloseWord(rtfByte[pos + 11]))
					{
						// Stylesheet: MaxLevelIndex is the brace ending the stylesheet group.
						// Styles are split at each \sN word; arStyleSheetNum[k] keeps the style
						// number and arStyleSheet[k] keeps the control words collected for that
						// style. Plain text such as style names is not collected, only words
						// starting with a backslash.
						int MaxLevelIndex = CutBrackets(tf, pos);
						pos = pos + 11;
						bool FirstLevNumWordGet = true;
						ArrayList arStyleSheet = new ArrayList();
						ArrayList arStyleSheetNum = new ArrayList();
						ByteClass buf = new ByteClass();
						ByteClass bbb = new ByteClass();

						while (pos < MaxLevelIndex)
						{
							if (rtfByte[pos] == '\\')
							{
								bbb.Clear();
								bbb.Add(RtfControlWordRead(rtfByte, ref pos));
								if (FirstLevNumWordGet)
								{ //  Second Level of path
									// The first word opens style entry 0; when it is \sN, its
									// number is stored and the word is cleared, so only later
									// words fill buf.
									if (bbb.b[1] == 's' && (bbb.b[2] >= '0' && bbb.b[2] <= '9'))
									{ // not initialize ...
										int tempPosEqual = 2;
										arStyleSheetNum.Add(ReadInt(bbb.b, ref tempPosEqual));
										bbb.Clear(); 
										
									}
									else
									{
										// A first style without \sN is given number 0, and its
										// first word stays in buf.
										arStyleSheetNum.Add(0);
									}
									
									buf.Add(bbb);
									FirstLevNumWordGet = false;
									continue;
								}
								else
								{
									// A later \sN closes the style being built: its words are
									// copied into a new entry and the new number is recorded,
									// while the \sN word itself is not kept.
									if (bbb.b[1] == 's' && (bbb.b[2] >= '0' && bbb.b[2] <= '9'))
									{
										int tempPosEqual = 2;
										ByteClass tempBuf = new ByteClass(buf.len + 1);
										tempBuf.Add(buf);
										arStyleSheet.Add(tempBuf);
										buf.Clear();
										arStyleSheetNum.Add(ReadInt(bbb.b, ref tempPosEqual));
										continue;
									}
									else
									{
										if(bbb.b[1] == '*')
										{
											// '\*' destinations are skipped up to their group end,
											// so neither '\*' nor their words are collected.
											pos = CutBrackets(tf, pos) - 1;
										}
										else
										{
											buf.Add(bbb);
										}
									}
								}
							}

							pos++;
						}
						// The words collected after the last \sN form the final style, so both
						// lists end with the same count.
						ByteClass temp1Buf = new ByteClass(buf.len + 1);
						temp1Buf.Add(buf);
						arStyleSheet.Add(temp1Buf);
						buf.Clear();
						int posStyleEnd = pos;

						// Expands styles in the body: for each \sN after the stylesheet whose
						// number is listed, that style's stored control words are inserted into
						// rtfByte. Numbers missing from the stylesheet are left as they are.
						while (pos < posEndRtf - 2)
						{
							// is number style
							if(    rtfByte[pos] == '\\' 
								&& rtfByte[pos + 1] == 's' 
								&& ( rtfByte[pos + 2] >= '0' && rtfByte[pos + 2] <= '9') )
							{
								int tempPosEqual = pos + 2;
								
								int tempReadInt = ReadInt(rtfByte, ref tempPosEqual);
								int numInStyle = GetNumInArrayStyle(tempReadInt, arStyleSheetNum); // Convert to 0 .. count
                                tf.posRtf = tempPosEqual;
								if(numInStyle != -1 && numInStyle < arStyleSheet.Count)
								{
									// Passing pos - 1 makes InsertByte place the words at pos,
									// right before the \sN backslash. Adding their length puts pos
									// back on the same backslash, so the loop's pos++ then passes
									// it. posEndRtf grows by the same length, so the caller sees
									// the new end.
									InsertByte(ref rtfByte, (ByteClass)arStyleSheet[numInStyle], pos - 1); 
									int NumIInsertStyle = ((ByteClass)arStyleSheet[numInStyle]).len;
									pos = pos + NumIInsertStyle;
									posEndRtf = posEndRtf + NumIInsertStyle;
								}
							}
							pos++;
						}
						// Inserted bytes shift every later brace, so the tables are rebuilt before
						// CutBrackets is used again; scanning then resumes just after the
						// stylesheet with the enlarged end.
						CutBracketsWrite(rtfByte, tf);
						pos = posStyleEnd;
						posRtfEnd = posEndRtf;
					}
					// End Stylesheet

					// FONT TABLE
					if (!(ts.FontFace!="") && pos + 8 < rtfByte.Length && rtfByte[pos + 1] == 'f' && rtfByte[pos + 2] == 'o' 
						&& rtfByte[pos + 3] == 'n' && rtfByte[pos + 4] == 't' && rtfByte[pos + 5] == 't' 
						&& rtfByte[pos + 6] == 'b'&& rtfByte[pos + 7] == 'l' 
						&& TestCloseWord(rtfByte[pos + 8]))
					{
						// Font table, read only when no FontFace override is set. Each entry is
						// matched at the byte before its \f, so pos + 3 lands on the font number.
						int posFontTabEnd = CutBrackets(tf, pos);
						pos += 8;
						while(pos < posFontTabEnd)
						{
							if(pos + 3 < rtfByte.Length && rtfByte[pos + 1] == '\\' && rtfByte[pos + 2] == 'f' && TestCloseWord(rtfByte[pos + 3]))
							{
								pos = pos + 3;
								int num = ReadInt(rtfByte, ref pos);
								int charset = 0;
								pos++;
								// posEndFont is the closing brace of this entry's own group, and
								// the name is gathered up to it.
								int posEndFont = CutBrackets(tf, pos);
								ByteClass sFonName = new ByteClass(100);
								while(pos < posEndFont)
								{
									// Near the array end, bytes are taken as name text, since the
									// longer checks below would index past the end.
									if(pos + 8 >= rtfByte.Length)
									{
										sFonName.Add(rtfByte[pos]);
									}
									else if(rtfByte[pos] == '{' && rtfByte[pos+1] == '\\' && rtfByte[pos+2] == '*')
									{
										// Optional {\* ...} groups inside an entry are skipped up
										// to their closing brace.
										pos = CutBrackets(tf, pos + 1);
									}
									else if(rtfByte[pos] == '\\' && rtfByte[pos+1] == 'f' && rtfByte[pos+2] == 'c' && rtfByte[pos+3] == 'h' && 
										rtfByte[pos+4] == 'a' && rtfByte[pos+5] == 'r' && rtfByte[pos+6] == 's' && 
										rtfByte[pos+7] == 'e' && rtfByte[pos+8] == 't')
									{
										pos = pos + 9;
										charset = ReadInt(rtfByte, ref pos);
									}
									else if(rtfByte[pos] == '\\')
									{
										// Steps over any other control word and its numeric
										// parameter, stopping before the next space, brace or
										// backslash; a ';' is stepped over too.
										while(pos + 1 < posEndFont && (!(TestCloseWord(rtfByte[pos+1]) && !(rtfByte[pos+1] >= '0' && rtfByte[pos+1] <= '9')) || rtfByte[pos+1] == ';'))
											pos++;
									}
									else 
									{
										sFonName.Add(rtfByte[pos]);
									}
									pos++;
								
								}
			
								// Trims stray braces, spaces and the ';' terminator, then charset
								// suffixes, so "Arial CYR;" becomes "Arial".
								structName sf = new structName();
								sf.fontName =  sFonName.ByteToString();
								sf.charset = charset;
								sf.fontName = sf.fontName.TrimStart(new char[]{'}'});
								sf.fontName = sf.fontName.TrimStart(new char[]{' '});
								sf.fontName = sf.fontName.TrimEnd(new char[]{' '});
								sf.fontName = sf.fontName.TrimEnd(new char[]{'}'});
								sf.fontName = sf.fontName.TrimEnd(new char[]{';'});
								sf.fontName = sf.fontName.TrimEnd(new char[]{' '});
								// Each charset suffix is removed only as a whole word at the end of
								// the name.
								sf.fontName = TrimSuffix(sf.fontName, " CYR");
								sf.fontName = TrimSuffix(sf.fontName, " CE");
								sf.fontName = TrimSuffix(sf.fontName, " GREEK");
								sf.fontName = TrimSuffix(sf.fontName, " TUR");
								sf.fontName = TrimSuffix(sf.fontName, " BALTIC");
								sf.item = num;
								tf.arFontList.Add(sf);
							}
							pos++;
						}
						// pos is now at or past the table's closing brace, so the loop resumes
						// there without another increment.
						continue;
					}
					// EOF FONT TABLE
					// COLOR TABLE 
					else if(   pos + 8 < rtfByte.Length
						&& rtfByte[pos + 1] == 'c' 
						&& rtfByte[pos + 2] == 'o' 
						&& rtfByte[pos + 3] == 'l' 
						&& rtfByte[pos + 4] == 'o' 
						&& rtfByte[pos + 5] == 'r' 
						&& rtfByte[pos + 6] == 't' 
						&& rtfByte[pos + 7] == 'b' 
						&& rtfByte[pos + 8] == 'l')
					{
						// Color table: every ';' ends one entry, and entries are numbered from 0
						// in order.
						pos += 9;
						int posEndColor = CutBrackets(tf, pos);
						int r = 0;
						int g = 0;
						int b = 0;
						int colorIndex = 0;
						while(!(pos > posEndColor) && pos < rtfByte.Length)
						{
							if(pos + 4 < rtfByte.Length && rtfByte[pos] == '\\' && rtfByte[pos+1] == 'r' && rtfByte[pos+2] == 'e' && 
								rtfByte[pos+3] == 'd' && TestCloseWord(rtfByte[pos+4]))
							{
								// The fixed offsets assume \red, \green and \blue appear in that
								// order with no spaces. From the last digit of the red value, +7
								// skips "\green" to its first digit, and +6 then skips "\blue".
								pos = pos + 4;
								r = ReadInt(rtfByte, ref pos);
								pos = pos + 7;
								g = ReadInt(rtfByte, ref pos);
								pos = pos + 6;
								b = ReadInt(rtfByte, ref pos);
							}


							// r, g and b reset after each entry, so an entry with no \red word,
							// such as a leading ';', is stored as 000000.
							if(pos < rtfByte.Length && rtfByte[pos] == ';')
							{
								structName sf = new structName();
								// Each channel is cast to byte and written as two hex digits; red
								// 255, green 0, blue 128 gives "ff0080".
								sf.fontName = ByteToHex((byte)r) + ByteToHex((byte)g)+ByteToHex((byte)b);
								sf.item = colorIndex;
								tf.arColorList.Add(sf);
								r = g = b = 0;
								colorIndex++;
							}
							pos++;
						}

					}
					// EOF	COLOR TABLE 
					
					// '\sect' section
					if(pos + 5 < rtfByte.Length && rtfByte[pos+1] == 's' && rtfByte[pos+2] == 'e' && rtfByte[pos+3] == 'c' && 
						rtfByte[pos+4] == 't' && TestCloseWord(rtfByte[pos+5]))
					{
						// A new section starts as a copy of the previous section's page values
						// with break kind 3; later page and margin words overwrite it at
						// tf.sectNumber.
						tf.sectSbk.Add((int)3);
						tf.sectNumber ++;
						float pageProAdd = (float)pp.arPageMarginLeft[pp.arPageMarginLeft.Count - 1];
						pp.arPageMarginLeft.Add(pageProAdd);
						pageProAdd = (float)pp.arPageMarginRight[pp.arPageMarginRight.Count - 1];
						pp.arPageMarginRight.Add(pageProAdd);
						pageProAdd = (float)pp.arPageMarginTop[pp.arPageMarginTop.Count - 1];
						pp.arPageMarginTop.Add(pageProAdd);
						pageProAdd = (float)pp.arPageMarginBottom[pp.arPageMarginBottom.Count - 1];
						pp.arPageMarginBottom.Add(pageProAdd);
						pageProAdd = (float)pp.arPageWidth[pp.arPageWidth.Count - 1];
						pp.arPageWidth.Add(pageProAdd);
						pageProAdd = (float)pp.arPageHeight[pp.arPageHeight.Count - 1];
						pp.arPageHeight.Add(pageProAdd);
					}

					// 0x5c73626b6e6f6e65 ('\sbknone')
					else if(pos + 8 < rtfByte.Length && rtfByte[pos+1] == 's' && rtfByte[pos+2] == 'b' && rtfByte[pos+3] == 'k' && 
						rtfByte[pos+4] == 'n' && rtfByte[pos+5] == 'o' && rtfByte[pos+6] == 'n' && 
						rtfByte[pos+7] == 'e' && TestCloseWord(rtfByte[pos+8]))
					{
						// Changes only the break kind of the most recent section.
						pos = pos + 8;
						tf.sectSbk[tf.sectSbk.Count - 1] = (int)1;
						continue;
					}

					// 0x70617065 ('\paperh')
					else if(pos + 7 < rtfByte.Length && rtfByte[pos+1] == 'p' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'p' &&
						rtfByte[pos+4] == 'e' && rtfByte[pos+5] == 'r' && rtfByte[pos+6] == 'h' &&
						TestCloseWord(rtfByte[pos+7]))
					{
						// Page size and margins arrive in twips and are stored in pixels, both in
						// the scalar field and in the current section's list entry; \paperh15840
						// gives 1056.
						pos = pos + 7;
						pp.pageHeight = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageHeight[tf.sectNumber] = pp.pageHeight;
						continue;
					}
					// 0x70617065 ('\paperw')
					else if(pos + 7 < rtfByte.Length && rtfByte[pos+1] == 'p' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'p' &&
						rtfByte[pos+4] == 'e' && rtfByte[pos+5] == 'r' && rtfByte[pos+6] == 'w' &&
						TestCloseWord(rtfByte[pos+7]))
					{
						pos = pos + 7;
						pp.pageWidth = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageWidth[tf.sectNumber] = pp.pageWidth;
						continue;
					}
					// 0x6d617267 ('\margl')
					else if(rtfByte[pos+1] == 'm' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'r' &&
						rtfByte[pos+4] == 'g' && rtfByte[pos+5] == 'l' && 
						TestCloseWord(rtfByte[pos+6]))
					{
						pos = pos + 6;
						pp.pageMarginLeft = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageMarginLeft[tf.sectNumber] = pp.pageMarginLeft;
						continue;
						
					}
					// 0x6d617267 ('\margr')
					else if(rtfByte[pos+1] == 'm' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'r' &&
						rtfByte[pos+4] == 'g' && rtfByte[pos+5] == 'r' && 
						TestCloseWord(rtfByte[pos+6]))
					{
						pos = pos + 6;
						pp.pageMarginRight = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageMarginRight[tf.sectNumber] = pp.pageMarginRight;
						continue;
					}
					// 0x6d617267 ('\margb')
					else if(rtfByte[pos+1] == 'm' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'r' &&
						rtfByte[pos+4] == 'g' && rtfByte[pos+5] == 'b' && 
						TestCloseWord(rtfByte[pos+6]))
					{
						pos = pos + 6;
						pp.pageMarginBottom = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageMarginBottom[tf.sectNumber] = pp.pageMarginBottom;
						continue;
					}
					// 0x6d617267 ('\margt')
					else if(rtfByte[pos+1] == 'm' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'r' &&
						rtfByte[pos+4] == 'g' && rtfByte[pos+5] == 't' && 
						TestCloseWord(rtfByte[pos+6]))
					{
						pos = pos + 6;
						pp.pageMarginTop = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						pp.arPageMarginTop[tf.sectNumber] = pp.pageMarginTop;
						continue;
					}
					// -710'\fi' first indentation
					else if(rtfByte[pos+1] == 'f' && rtfByte[pos+2] == 'i'  && 
						rtfByte[pos+3] == '-' &&
						TestCloseWord(rtfByte[pos+4]))
					{
						// ReadInt reads only digits, so the sign is handled here: after "\fi-",
						// pos + 4 is the first digit, and \fi-710 gives -(710/15) = -47.
						pos = pos + 4;
						addHeaderMargin = -pp.Tw2Px(ReadInt(rtfByte, ref pos));
						continue;
					}
					// -1440'\li' left indentation
					//paragraph left indentation value
					else if(rtfByte[pos+1] == 'l' && rtfByte[pos+2] == 'i'  && 
						rtfByte[pos+3] == '-' &&
						TestCloseWord(rtfByte[pos+4]))
					{
						// Same as the \fi- case but for the left indent: \li-1440 gives -96.
						pos = pos + 4;
						addHeaderfMargin = -pp.Tw2Px(ReadInt(rtfByte, ref pos));
						continue;
					}
	
					// 720'\fi' first indentation
					if(rtfByte[pos+1] == 'f' && rtfByte[pos+2] == 'i'  && 
						TestCloseWord(rtfByte[pos+3]))
					{
						// Unsigned \fi; a '-' after it fails this test, so negative values reach
						// only the branch above.
						pos = pos + 3;
						addHeaderMargin = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						continue;
					}
					// 1440'\li' left indentation
					//paragraph left indentation value
					else if(rtfByte[pos+1] == 'l' && rtfByte[pos+2] == 'i'  && 
						TestCloseWord(rtfByte[pos+3]))
					{
						pos = pos + 3;
						addHeaderfMargin = pp.Tw2Px(ReadInt(rtfByte, ref pos));
						continue;
					}

					// 0x70617200 ('\par') try read for text position 
					else if(rtfByte[pos+1] == 'p' && rtfByte[pos+2] == 'a' && rtfByte[pos+3] == 'r' &&
						TestCloseWord(rtfByte[pos+4]))
					{
						// At each paragraph end the current left edge is compared with alignmentY:
						// with a negative first-line indent the edge is \li plus \fi, otherwise
						// \li alone. For \fi-360\li720 the edge is -24 + 48 = 24.
						pos = pos + 4;
						if(addHeaderMargin < 0)
						{
							if((addHeaderMargin+addHeaderfMargin < alignmentY)) alignmentY = addHeaderMargin+addHeaderfMargin;
						}
						else 
						{
							if(addHeaderfMargin < alignmentY) alignmentY = addHeaderfMargin;
						}
						continue;
					}
					}
				
					pos++;
				
				}

				// ****************** if default not set ***************
				if(tf.arFontList.Count == 0)
				{
					// Fallbacks for when the input has no font or color table entries.
					structName sf = new structName();
					sf.fontName = "Helvetica";
					sf.item = (int)0;
					tf.arFontList.Add(sf);
				}
				if(tf.arColorList.Count == 0)
				{
					structName sf = new structName();
					sf.fontName = "000000";
					sf.item = (int)0;
					tf.arColorList.Add(sf);
				}
				
				// ********************* Paragraph format ***********************
				
				
				tf.arFont.Add(new PosStruct(0, rtfByte.Length, ((structName)tf.arFontList[0]).item));
				// With FontFace set the font table was not parsed, so the base run above already
				// points at the default number 0, which the single override entry also uses.
				if(ts.FontFace!="")
				{
					tf.arFontList.Clear();
					structName sf = new structName();
					sf.fontName = ts.FontFace;
					sf.item = 0;
					tf.arFontList.Add(sf);
				}
				tf.arColor.Add(new PosStruct(0, rtfByte.Length, 0));
				// A FontColor of -1 in all three channels means no override; otherwise the color
				// list becomes that one color and the base color run is reset to index 0.
				if(!(ts.FontColor.r == -1 &&  ts.FontColor.g == -1 && ts.FontColor.b == -1))
				{
					tf.arColorList.Clear();
					structName sf = new structName();
					sf.item = 0;
					sf.fontName = ByteToHex((byte)ts.FontColor.r) + ByteToHex((byte)ts.FontColor.g)+ByteToHex((byte)ts.FontColor.b);
					tf.arColorList.Add(sf);
					
					tf.arColor.Clear();
					tf.arColor.Add(new PosStruct(0, rtfByte.Length, 0));
				}
				tf.arBold.Add(new PosStruct(0, rtfByte.Length, 0));
				tf.arItalic.Add(new PosStruct(0, rtfByte.Length, 0));
				tf.arV.Add(new PosStruct(0, rtfByte.Length, 1));
				// A negative alignmentY means some paragraph reaches left of the margin, and its
				// size becomes the base first-indent run; \fi-720 with \li0 gives alignmentY -48
				// and a run value of 48.
				if(alignmentY < 0)
				{
					tf.arFi.Add(new PosStruct(0, rtfByte.Length, -alignmentY));
				}
				else
				{
					tf.arFi.Add(new PosStruct(0, rtfByte.Length, 0));
				}
				tf.arUline.Add(new PosStruct(0, rtfByte.Length, 0));
				tf.arListText.Add(new ListText());
				tf.arStrike.Add(new PosStruct(0, rtfByte.Length, 0));
				tf.arStriked.Add(new PosStruct(0, rtfByte.Length, 0));
				// Font size is 12 unless the text style gives a nonzero size.
				if(ts.FontSize == 0)
				{
					tf.arFs.Add(new PosStruct(0, rtfByte.Length, 12));
				}
				else
				{
					tf.arFs.Add(new PosStruct(0, rtfByte.Length, ts.FontSize));
				}
				tf.arUpDn.Add(new PosStruct((float)1, rtfByte.Length, 0));
				// write standart format
				tf.arSuperSub.Add(new PosStruct((float)1, rtfByte.Length, 1));
				ByteClass bc = new ByteClass();
				tf.arUrlAddres.Add(new UrlStruct(bc, (float)1, (float)1, (float)1, (float)1, 1));
				tf.arColorBk.Add(new ColorBkStruct(0, 10000, 1F, 1F, 1F, 1F, rtfByte.Length));
				tf.arColorBk2.Add(new ColorBkStruct(0, 10000, 1F, 1F, 1F, 1F, rtfByte.Length));
				// A value of -1 means no alignment override.
				if(!(ts.TextAligment.TextAlignment == -1))
				{
					tf.alignmentText = ts.TextAligment.TextAlignment;
				}
				
				
				// Uses the page values left in the scalar fields, which are the last ones read
				// during the scan.
				pp.textWidth = pp.pageWidth - pp.pageMarginRight - pp.pageMarginLeft;
				pp.textHeight = pp.pageHeight - pp.pageMarginTop - pp.pageMarginBottom;
				
				// The cursor starts at the top-left of the text area, with y measured upward from
				// the page bottom: 1056 - 48 = 1008 with the defaults.
				pp.curx = pp.pageMarginLeft;
				pp.cury = pp.pageHeight - pp.pageMarginTop;

				// One header/footer entry; every header or footer found below writes into this
				// last entry.
				tf.HeaderFooter.Add(new HeaderFooterStruct());
				tf.sectNumber = 0;
				pos = 0;
				

				// Second pass: each header or footer group is parsed on its own into a byte
				// stream.
				while (pos < posRtfEnd - 8)
				{
					// Search read header
					if (   rtfByte[pos] == '\\' 
						&& rtfByte[pos + 1] == 'h' 
						&& rtfByte[pos + 2] == 'e' 
						&& rtfByte[pos + 3] == 'a' 
						&& rtfByte[pos + 4] == 'd' 
						&& rtfByte[pos + 5] == 'e' 
						&& rtfByte[pos + 6] == 'r')
					{
						// \headerr, \headerf and \headerl move pos forward one byte so that the +6
						// offset below lands on their last letter; other words starting with
						// \header are skipped.
						if(!TestCloseWord(rtfByte[pos + 7]))
						{
							if(rtfByte[pos + 7] == 'r' || rtfByte[pos + 7] == 'f' || rtfByte[pos + 7] == 'l')
							{
								pos++;
							}
							else
							{
								pos += 8;
								continue;
							}
						}
						{
							// posHeaderEnd is the closing brace of the group enclosing the header
							// word, and it bounds the sub-parse.
							int posHeaderEnd = CutBrackets(tf, pos);

							// The sub-parse works on copies of the formatting state and the page
							// values, so the main TextFormat and PageProperties keep their
							// settings; only the output stream is kept.
							TextFormat lhf = new TextFormat();
							PageProperties lpp = new PageProperties(pp);
							
							ByteClass streamE = new ByteClass();

							lpp.curPage = -1;
							lpp.cury = pp.pageHeight - pp.pageMarginTop;
							
							lhf.TextFormatCopy(tf);
							// Points at the byte right after the control word: for \header the +1
							// step moves past the 'r', and for \headerf it moves past the 'f'.
							lhf.posRtf = pos + 6;
							if(TestCloseWord(rtfByte[lhf.posRtf + 1]))
							{
								lhf.posRtf++;
							}
							Parser parser = new Parser();
							lhf.getParamParagraph = true;
							parser.ParseLineCorrect(rtfByte, posHeaderEnd,lpp , lhf, streamE, tags, ts,ims,eo,arImg,new Table(), tbls,ref progress,ref f_objImgCol);
							// The stream then replaces any header stored earlier in the last
							// entry, so the last header found wins.
							lpp.curPage = 0;

							((HeaderFooterStruct)tf.HeaderFooter[tf.HeaderFooter.Count-1]).streamHeader.Clear();
							((HeaderFooterStruct)tf.HeaderFooter[tf.HeaderFooter.Count-1]).streamHeader.Add(streamE);
							
						}
					}
					// Search read footer
					if (   rtfByte[pos] == '\\' 
						&& rtfByte[pos + 1] == 'f' 
						&& rtfByte[pos + 2] == 'o' 
						&& rtfByte[pos + 3] == 'o' 
						&& rtfByte[pos + 4] == 't' 
						&& rtfByte[pos + 5] == 'e' 
						&& rtfByte[pos + 6] == 'r')
					{
						// Footers follow the same steps as headers, and their output goes into
						// streamFooter.
						if(!TestCloseWord(rtfByte[pos + 7]))
						{
							if(rtfByte[pos + 7] == 'r' || rtfByte[pos + 7] == 'f' || rtfByte[pos + 7] == 'l')
							{
								pos++;
							}
							else
							{
								pos += 8;
								continue;
							}
						}
						{
							int posFooterEnd = CutBrackets(tf, pos);

							TextFormat lhf = new TextFormat();
							PageProperties lpp = new PageProperties(pp);
							
							ByteClass streamE = new ByteClass();
							
							lpp.curPage = -1;
							lpp.cury = pp.pageHeight - pp.pageMarginTop;
							
							lhf.TextFormatCopy(tf);
							lhf.posRtf = pos + 6;
							if(TestCloseWord(rtfByte[lhf.posRtf + 1]))
							{
								lhf.posRtf++;
							}
							Parser parser = new Parser();
							lhf.getParamParagraph = true;
							parser.ParseLineCorrect(rtfByte, posFooterEnd, lpp, lhf, streamE, tags, ts, ims, eo, arImg, new Table(), tbls,ref progress,ref f_objImgCol);

							((HeaderFooterStruct)tf.HeaderFooter[tf.HeaderFooter.Count-1]).streamFooter.Clear();
							((HeaderFooterStruct)tf.HeaderFooter[tf.HeaderFooter.Count-1]).streamFooter.Add(streamE);
							lpp.curPage = 0;
						}
					}
		
					pos++;
				}
				// Resets position, section and page counters so the main pass starts from the
				// beginning.
				tf.posRtf = 0;
				tf.sectNumber = 0;
				tf.numPageInSect = 0;
				pp.curPage = 0;

			}

			/// <summary>
			/// Extra top margin for a page of a section. Page 0 prefers the first-page header
			/// margin when a first-page header stream has content, falling back to the regular
			/// header margin; other pages use the regular header margin. Returns 0 when no matching
			/// header stream has content.
			/// </summary>
			private	float GetHeaderMargin(int numPage, int sect, TextFormat tf)
			{
				float headerMargin = 0;
				if(numPage == 0)
				{
					if(((HeaderFooterStruct)tf.HeaderFooter[sect]).streamHeaderf.len >0  )
					{
						return  ((HeaderFooterStruct)tf.HeaderFooter[sect]).addHeaderfMargin;
					}
					else 
					{
						if(((HeaderFooterStruct)tf.HeaderFooter[sect]).streamHeader.len > 0)
						{
							headerMargin = ((HeaderFooterStruct)tf.HeaderFooter[sect]).addHeaderMargin;
						}
						return headerMargin;
					}
				}
				else 
				{
					if(((HeaderFooterStruct)tf.HeaderFooter[sect]).streamHeader.len > 0)
					{
						headerMargin = ((HeaderFooterStruct)tf.HeaderFooter[sect]).addHeaderMargin;
					}
					return headerMargin;
				}
			}

			/// <summary>
			/// The suffix includes its leading space, so "ArialCE" stays unchanged while "Times New
			/// Roman CE" loses it; spaces left before the cut are trimmed.
			/// </summary>
			private string TrimSuffix(string name, string suffix)
			{
				if(name.EndsWith(suffix)) return name.Substring(0, name.Length - suffix.Length).TrimEnd(new char[]{' '});
				return name;
			}

			/// <summary>
			/// Maps an RTF style number to its index in the stylesheet lists; the first match wins,
			/// and -1 means the number is absent.
			/// </summary>
			private int GetNumInArrayStyle(int numInStyle, ArrayList arStyleNum)
			{
				for(int ind = 0; ind < arStyleNum.Count; ind++)
				{
					if((int)arStyleNum[ind] == numInStyle)
					{
						return ind;
					}
				}
				
				return -1;
			}

		
			/// <summary>
			/// Grows b by newb.len and inserts newb's bytes right after index pos, shifting the
			/// later bytes up. For b = "abcd", newb = "XY" and pos 1, the result is "abXYcd". b is
			/// replaced by a new array through the ref parameter; nothing changes when newb is
			/// empty.
			/// </summary>
			private void InsertByte(ref byte[] b, ByteClass newb, int pos)
			{
				int len = b.Length;
				int sizeAdd = newb.len;
				if(sizeAdd != 0)
				{
					// add new byte
					Newstr(ref b, newb.len);
					int i = len - 1;
					for(; i >= pos; i--)
					{
						b[sizeAdd + i] = b[i]; 
					}

					while(sizeAdd > 0)
					{
						b[i + sizeAdd + 1] = newb.b[sizeAdd - 1];
						sizeAdd--;
					}
					len += sizeAdd;
				}
				
			}

			/// <summary>
			/// Returns, through the ref parameter, a copy of b enlarged by sizeAdd; the added tail
			/// bytes are 0.
			/// </summary>
			private void Newstr(ref byte[] b, int sizeAdd)
			{
				byte[] NewChar = new byte[b.Length + sizeAdd];
				for(int i = 0; i < b.Length; i++)
				{
					NewChar[i] = b[i];
				}
				b = NewChar;
			}

		
			/// <summary>
			/// Returns the index of the (pos + 1)-th close entry still holding 0, counting from the
			/// start; closes [0, 0, 17] with pos 1 give 1. Falls back to 0 when fewer entries are
			/// open.
			/// </summary>
			private int posBracketArray(int pos, TextFormat tf)
			{
				for(int i = 0; i < tf.arPosCloseBrackets.Count; i++)
				{
					if(((int)tf.arPosCloseBrackets[i]) == 0) pos --;
					if(pos == -1) return i;
				}
				return 0;
			}

			/// <summary>
			/// Reads an unsigned decimal number starting exactly at PosStringRtf and leaves
			/// PosStringRtf on its last digit, so a caller's next pos++ moves past it; "720 " read
			/// from the '7' gives 720 and moves the index two places. Returns -1 without moving
			/// when the start is out of range or not a digit.
			/// </summary>
			private int ReadInt(byte[] rtfByte, ref int PosStringRtf)
			{
				int index = 0;
				int num = 0;
				if(PosStringRtf < 0 || PosStringRtf >= rtfByte.Length) return -1;
				if(rtfByte[PosStringRtf+index]<(byte)'0' || rtfByte[PosStringRtf+index]>(byte)'9') return -1;
				while(PosStringRtf+index < rtfByte.Length && !(rtfByte[PosStringRtf+index]<(byte)'0' || rtfByte[PosStringRtf+index]>(byte)'9'))
				{
					num *= 10;
					num += rtfByte[PosStringRtf+index] - (byte)'0';
					index++;
				}
				PosStringRtf = PosStringRtf + (index - 1);
				return num;

			}

			/// <summary>
			/// Loads section numSect's stored page values back into the scalar fields; numSect must
			/// be below the lists' counts.
			/// </summary>
			private void SetMargin(int numSect, PageProperties pp)
			{
				pp.pageMarginBottom = (float)pp.arPageMarginBottom[numSect];
				pp.pageMarginTop = (float)pp.arPageMarginTop[numSect];
				pp.pageMarginRight = (float)pp.arPageMarginRight[numSect];
				pp.pageMarginLeft = (float)pp.arPageMarginLeft[numSect];
				pp.pageWidth = (float)pp.arPageWidth[numSect];
				pp.pageHeight = (float)pp.arPageHeight[numSect];
				
			}

			/// <summary>
			/// True for bytes that end the letter part of an RTF control word: space, line breaks,
			/// braces, backslash, byte 0, or a digit starting a numeric parameter.
			/// </summary>
			private bool TestCloseWord(byte simvol)
			{
				if(simvol == ' ' ||simvol == '\r' ||simvol == '\n' ||simvol == '{' ||simvol == '}'||simvol == '\\' || simvol == 0 || (simvol >= '0' && simvol <= '9')) return true;
				else return false;
			}

			/// <summary>
			/// Reads one control word starting at its backslash and leaves pos on its last byte, so
			/// the caller's pos++ continues after it.
			/// </summary>
			private ByteClass RtfControlWordRead(byte[] rtfByte, ref int pos)
			{
				int MaxLenKW = 25;
				// service result to word 
				ByteClass st = new ByteClass();
				// flag space after end of word
				bool space = false;
				// len readed word
				int sizeKW = 0;
				while(pos < rtfByte.Length)
				{
					// Stops once two bytes are read and a brace, backslash or line break follows,
					// at 24 bytes, after a trailing space has been taken, or after 4 bytes of a
					// hex escape such as \'e9.
					if((sizeKW > 1 && (rtfByte[pos] == '{' || rtfByte[pos] == '}' || rtfByte[pos] == '\\'|| rtfByte[pos] == '\n' ||  rtfByte[pos] == '\r' || sizeKW >= MaxLenKW - 1)) || space || (st.b[1] == '\'' && sizeKW == 4)) break;
					st.Add(rtfByte[pos]);
					if(rtfByte[pos] == ' ' && sizeKW > 1) space = true;
					// The control symbols \{, \} and \\ end after their second byte.
					if((sizeKW == 1 && rtfByte[pos] == '{') || (sizeKW == 1 && rtfByte[pos] == '}')||(sizeKW == 1 && rtfByte[pos] == '\\')) break;
					sizeKW++;
					pos++;
				}
				pos--;
				
				
				return st;

			}

		

		}

		
	
}
