using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace ZALVORIX
{
    /// <summary>
    /// RTF file converter to XHTML 
    /// </summary>
    ///

    #region InitializationClass
    /// <summary>
    /// ColorBkStruct
    /// </summary>
    public class ColorBkStruct
    {
        /// <summary>
        /// Every position and the color start at 0, while shading starts at 10000. The other
        /// constructor takes shading from the caller instead.
        /// </summary>
        public ColorBkStruct()
        {
            color = 0;
            bposx = 0;
            bposx = 0;
            dposy = 0;
            dposy = 0;
            posClose = 0;
            shading = 10000;
        }

        /// <summary>
        /// Arguments come in begin-x, end-x, begin-y, end-y order. The end values ex and ey are
        /// stored in dposx and dposy.
        /// </summary>
        public ColorBkStruct(int c, int shad, float bx, float ex, float by, float ey, int posCl)
        {
            color = c;
            bposx = bx;
            dposx = ex;
            bposy = by;
            dposy = ey;
            posClose = posCl;
            shading = shad;

        }

        public float bposx;

        public float bposy;

        public int color;

        public float dposx;

        public float dposy;

        public int posClose;

        public int shading;
    }

    /// <summary>
    /// ListText
    /// </summary>
    public class ListText
    {
        /// <summary>
        /// A new entry starts with no margin, level -1 and type 1.
        /// </summary>
        public ListText()
        {
            levelMargin = 0;
            numLevel = -1;
            type = 1;
        }

        /// <summary>
        /// All three fields are ints, so the copy has no link to lt afterwards. A null lt throws
        /// NullReferenceException.
        /// </summary>
        public ListText(ListText lt)
        {
            levelMargin = lt.levelMargin;
            numLevel = lt.numLevel;
            type = lt.type;


        }

        public int levelMargin;
        public int numLevel;
        public int type;
    }

    /// <summary>
    /// Header and Footer struct
    /// </summary>
    public class HeaderFooterStruct
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HeaderFooterStruct()
        {
            // Each of the six streams gets its own ByteClass instance.
            streamHeader = new ByteClass(8);
            streamFooter = new ByteClass(8);
            streamHeaderf = new ByteClass(8);
            streamFooterf = new ByteClass(8);
            streamHeaderr = new ByteClass(8);
            streamFooterr = new ByteClass(8);
            // Header and footer positions both start at 26. The page-number fields are not set
            // here and keep the default of 0.
            posHeaderY = 26;
            posFooterY = 26;
            addHeaderMargin = 0;
            addFooterMargin = 0;
            addHeaderfMargin = 0;
            addFooterfMargin = 0;

            sect = 0;


        }

        /// <summary>
        /// Each stream gets a new ByteClass, and hf's content is then added to it, so this struct
        /// never holds hf's own stream objects. The remaining fields are copied by value, and a
        /// null hf throws NullReferenceException.
        /// </summary>
        public HeaderFooterStruct(HeaderFooterStruct hf)
        {
            streamHeader = new ByteClass(8);
            streamHeader.Add(hf.streamHeader);
            streamFooter = new ByteClass(8);
            streamFooter.Add(hf.streamFooter);
            streamHeaderf = new ByteClass(8);
            streamHeaderf.Add(hf.streamHeaderf);
            streamFooterf = new ByteClass(8);
            streamFooterf.Add(hf.streamFooterf);
            streamHeaderr = new ByteClass(8);
            streamHeaderr.Add(hf.streamHeaderr);
            streamFooterr = new ByteClass(8);
            streamFooterr.Add(hf.streamFooterr);

            posHeaderY = hf.posHeaderY;
            posFooterY = hf.posFooterY;
            addHeaderMargin = hf.addHeaderMargin;
            addFooterMargin = hf.addFooterMargin;
            addHeaderfMargin = hf.addHeaderfMargin;
            addFooterfMargin = hf.addFooterfMargin;
            pgnCyrX = hf.pgnCyrX;
            pgnCyrY = hf.pgnCyrY;
            pgnSize = hf.pgnSize;
            sect = hf.sect;

        }

        /// <summary>
        /// Stream header
        /// </summary>
        public ByteClass streamHeader;

        /// <summary>
        /// Stream footer
        /// </summary>
        public ByteClass streamFooter;

        /// <summary>
        /// Stream header of the first page
        /// </summary>
        public ByteClass streamHeaderf;

        /// <summary>
        /// Stream footer of the first page
        /// </summary>
        public ByteClass streamFooterf;

        /// <summary>
        /// Stream header of the right pages
        /// </summary>
        public ByteClass streamHeaderr;

        /// <summary>
        /// Stream footer of the right pages
        /// </summary>
        public ByteClass streamFooterr;

        /// <summary>
        /// Header position
        /// </summary>
        public float posHeaderY;

        /// <summary>
        /// Footer position
        /// </summary>
        public float posFooterY;

        /// <summary>
        /// Header margin
        /// </summary>
        public float addHeaderMargin;

        /// <summary>
        /// Footer margin
        /// </summary>
        public float addFooterMargin;

        /// <summary>
        /// First header margin
        /// </summary>
        public float addHeaderfMargin;

        /// <summary>
        /// First footer margin
        /// </summary>
        public float addFooterfMargin;

        /// <summary>
        ///  Page number coordinates
        /// </summary>
        public float pgnCyrX;

        /// <summary>
        /// Page number coordinates
        /// </summary>
        public float pgnCyrY;

        /// <summary>
        /// Page number size 
        /// </summary>
        public int pgnSize;

        /// <summary>
        /// Section number 
        /// </summary>
        public int sect;
    }

    /// <summary>
    /// Html style for the image
    /// </summary>
    public class eImageStyle
    {
        #region "Private fields"
        /// <summary>
        /// No setter below checks its value, so null or empty strings are stored and handed on
        /// exactly as given.
        /// </summary>
        private string _DestFile = "";
        private string _imageFileName = "image";
        private string _imageFolder = @"c:";
        private int _imageNumStart = 1;
        private eImageFormat _ImagesFormat = eImageFormat.jpg;
        private string _imageSubFolder = "images";
        private bool _preserveImages = true;
        #endregion

        #region "Public Properties"

        /// <summary>
        /// File name for MHT conversion,
        /// Not used in other cases.
        /// </summary>
        public string DestFile
        {
            set { _DestFile = value; }
            get { return _DestFile; }
        }
        /// <summary>
        /// Defines image name for file operation,
        /// Example: a default string "image" (with ImageNumStart = 1), new image
        /// files will be crating like "image1,jpg", "image2.jpg" and so on.
        /// </summary>
        public string ImageFileName
        {
            set { _imageFileName = value; }
            get { return _imageFileName; }
        }

        /// <summary>
        /// Is the file path image.
        /// Not used in other cases.
        /// </summary>
        public string ImageFolder
        {
            set { _imageFolder = value; }
            get { return _imageFolder; }
        }

        /// <summary>
        /// If you plan to create multiple HTML files with images - you can call XtoHTML method multiple time.
        /// ImageNumStart defines start number for image names.
        /// If you create multiple files with images each image set name should be unique,
        /// for this reason you need to change this parameter before each next XtoHTML method call.
        /// </summary>
        public int ImageNumStart
        {
            set { _imageNumStart = value; }
            get { return _imageNumStart; }
        }

        /// <summary>
        /// Define image format for HTML image operation.
        /// </summary>
        public eImageFormat ImagesFormat
        {
            set { _ImagesFormat = value; }
            get { return _ImagesFormat; }
        }

        /// <summary>
        /// Used for refering to image files in the HTML document.
        /// Not used in other cases.
        /// </summary>
        public string ImageSubFolder
        {
            set { _imageSubFolder = value; }
            get { return _imageSubFolder; }
        }

        /// <summary>
        /// RTFtoHTML include image elements to HTML content.
        /// If you use image elements - you need to store image files somewhere in the web server.
        /// PreserveImages - defines if image files should be removed after file convertation OK.
        /// RTFToHTML try to remove images only if file opened, converted and closed OK 
        /// I you work in a web server enviroment - you should provide some sollution to
        /// remove images later. If you are sure about conversion is fine without exceptions
        /// you may remove image files in your code after conversion is OK.
        /// Not used in other cases.
        /// </summary>
        public bool PreserveImages
        {
            set { _preserveImages = value; }
            get { return _preserveImages; }
        }
        #endregion
    }

    /// <summary>
    /// TextFormat
    /// </summary>
    public class TextFormat
    {

        /// <summary>
        /// Makes this object match tf: each list is cleared and refilled from tf, and each scalar
        /// takes tf's value. arColorBk, arColorBk2, arColorBkWidth, pgnTitle, pgnAlignment,
        /// deleteSpaceBeginLine and _s are not touched and keep this object's values. If tf is this
        /// same object, each list is cleared before it is read, so every list ends empty while the
        /// scalars stay as they were. A null tf throws NullReferenceException. An element of the
        /// wrong type throws InvalidCastException on its cast. Lists already refilled by then stay
        /// replaced, and later lists and all scalars keep their old contents.
        /// </summary>
        public void TextFormatCopy(TextFormat tf)
        {

            // copy colors
            arColor.Clear();
            // Each PosStruct is rebuilt from bpos, epos and item, so changing a range in the copy
            // leaves tf's entry untouched.
            for (int i = 0; i < tf.arColor.Count; i++)
            {
                arColor.Add(new PosStruct(((PosStruct)tf.arColor[i]).bpos, ((PosStruct)tf.arColor[i]).epos, ((PosStruct)tf.arColor[i]).item));
            }

            // copy fonts
            arFont.Clear();
            for (int i = 0; i < tf.arFont.Count; i++)
            {
                arFont.Add(new PosStruct(((PosStruct)tf.arFont[i]).bpos, ((PosStruct)tf.arFont[i]).epos, ((PosStruct)tf.arFont[i]).item));
            }

            //copy arColorList
            arColorList.Clear();
            for (int i = 0; i < tf.arColorList.Count; i++)
            {
                // Color entries go through the structName copy constructor, so each one is a new
                // object. Every element must be a structName or the cast throws.
                arColorList.Add(new structName((structName)tf.arColorList[i]));
            }

            // copy arFontList
            arFontList.Clear();
            for (int i = 0; i < tf.arFontList.Count; i++)
            {
                arFontList.Add(new structName((structName)tf.arFontList[i]));
            }

            // copy  arListText
            arListText.Clear();
            for (int i = 0; i < tf.arListText.Count; i++)
            {
                // List levels are rebuilt with the ListText copy constructor, so the copy's levels
                // change independently of tf's.
                arListText.Add(new ListText((ListText)tf.arListText[i]));
            }

            // copy arStrike
            arStrike.Clear();
            for (int i = 0; i < tf.arStrike.Count; i++)
            {
                // Here the PosStruct copy constructor is used, which gives the same result as
                // rebuilding from the three fields above.
                arStrike.Add(new PosStruct((PosStruct)tf.arStrike[i]));
            }

            // copy arStriked
            arStriked.Clear();
            for (int i = 0; i < tf.arStriked.Count; i++)
            {
                arStriked.Add(new PosStruct((PosStruct)tf.arStriked[i]));
            }


            // copy  bold
            arBold.Clear();
            for (int i = 0; i < tf.arBold.Count; i++)
            {
                arBold.Add(new PosStruct(((PosStruct)tf.arBold[i]).bpos, ((PosStruct)tf.arBold[i]).epos, ((PosStruct)tf.arBold[i]).item));
            }

            // copy  italix
            arItalic.Clear();
            for (int i = 0; i < tf.arItalic.Count; i++)
            {
                arItalic.Add(new PosStruct(((PosStruct)tf.arItalic[i]).bpos, ((PosStruct)tf.arItalic[i]).epos, ((PosStruct)tf.arItalic[i]).item));
            }

            // copy  texthidden
            arV.Clear();
            for (int i = 0; i < tf.arV.Count; i++)
            {
                arV.Add(new PosStruct(((PosStruct)tf.arV[i]).bpos, ((PosStruct)tf.arV[i]).epos, ((PosStruct)tf.arV[i]).item));
            }

            // copy  underline
            arUline.Clear();
            for (int i = 0; i < tf.arUline.Count; i++)
            {
                arUline.Add(new PosStruct(((PosStruct)tf.arUline[i]).bpos, ((PosStruct)tf.arUline[i]).epos, ((PosStruct)tf.arUline[i]).item));
            }

            // copy  arFi
            arFi.Clear();
            for (int i = 0; i < tf.arFi.Count; i++)
            {
                arFi.Add(new PosStruct(((PosStruct)tf.arFi[i]).bpos, ((PosStruct)tf.arFi[i]).epos, ((PosStruct)tf.arFi[i]).item));
            }

            // copy  arFs
            arFs.Clear();
            for (int i = 0; i < tf.arFs.Count; i++)
            {
                arFs.Add(new PosStruct(((PosStruct)tf.arFs[i]).bpos, ((PosStruct)tf.arFs[i]).epos, ((PosStruct)tf.arFs[i]).item));
            }

            // copy  arUpDn
            arUpDn.Clear();
            for (int i = 0; i < tf.arUpDn.Count; i++)
            {
                arUpDn.Add(new PosStruct(((PosStruct)tf.arUpDn[i]).bpos, ((PosStruct)tf.arUpDn[i]).epos, ((PosStruct)tf.arUpDn[i]).item));
            }

            // copy  arSuperSub
            arSuperSub.Clear();
            for (int i = 0; i < tf.arSuperSub.Count; i++)
            {
                arSuperSub.Add(new PosStruct(((PosStruct)tf.arSuperSub[i]).bpos, ((PosStruct)tf.arSuperSub[i]).epos, ((PosStruct)tf.arSuperSub[i]).item));
            }

            // copy  arHyperlink
            arUrlAddres.Clear();
            for (int i = 0; i < tf.arUrlAddres.Count; i++)
            {
                // The source address is added to a new ByteClass, and that ByteClass goes into the
                // copy's UrlAddres after it is cleared. The copy therefore does not take tf's
                // UrlAddres instance itself. The x, y and close positions are copied as values.
                UrlStruct urlStr = new UrlStruct();
                ByteClass bc = new ByteClass();
                urlStr.UrlAddres.Clear();
                bc.Add(((UrlStruct)tf.arUrlAddres[i]).UrlAddres);
                urlStr.UrlAddres.Add(bc);
                urlStr.bposx = ((UrlStruct)tf.arUrlAddres[i]).bposx;
                urlStr.eposx = ((UrlStruct)tf.arUrlAddres[i]).eposx;
                urlStr.bposy = ((UrlStruct)tf.arUrlAddres[i]).bposy;
                urlStr.eposy = ((UrlStruct)tf.arUrlAddres[i]).eposy;
                urlStr.posClose = ((UrlStruct)tf.arUrlAddres[i]).posClose;
                arUrlAddres.Add(urlStr);
            }

            // copy arImage
            arImage.Clear();
            for (int i = 0; i < tf.arImage.Count; i++)
            {
                // Each image entry is rebuilt from its fields. The image value itself is handed to
                // the ImgStruct constructor as it stands.
                arImage.Add(new ImgStruct(((ImgStruct)tf.arImage[i]).bposx, ((ImgStruct)tf.arImage[i]).bposy, ((ImgStruct)tf.arImage[i]).dposx, ((ImgStruct)tf.arImage[i]).dposy,
                        ((ImgStruct)tf.arImage[i]).width, ((ImgStruct)tf.arImage[i]).heigth, ((ImgStruct)tf.arImage[i]).ePosRtf, ((ImgStruct)tf.arImage[i]).typeImage,
                        ((ImgStruct)tf.arImage[i]).image));
            }

            // copy HeaderFooter
            HeaderFooter.Clear();
            for (int i = 0; i < tf.HeaderFooter.Count; i++)
            {
                // The HeaderFooterStruct copy constructor gives every entry its own stream
                // objects.
                HeaderFooter.Add(new HeaderFooterStruct((HeaderFooterStruct)tf.HeaderFooter[i]));
            }

            // arCloseStream
            arCloseStream.Clear();
            // From here up to arPosCloseBrackets, elements are added as they are, with no new
            // object built. Any reference-type element is therefore shared between tf and this
            // object.
            for (int i = 0; i < tf.arCloseStream.Count; i++)
            {
                arCloseStream.Add(tf.arCloseStream[i]);
            }

            // arOpenStream
            arOpenStream.Clear();
            for (int i = 0; i < tf.arOpenStream.Count; i++)
            {
                arOpenStream.Add(tf.arOpenStream[i]);
            }

            // sectSbk
            sectSbk.Clear();
            for (int i = 0; i < tf.sectSbk.Count; i++)
            {
                sectSbk.Add(tf.sectSbk[i]);
            }

            // arPosNumPages
            arPosNumPages.Clear();
            for (int i = 0; i < tf.arPosNumPages.Count; i++)
            {
                arPosNumPages.Add(tf.arPosNumPages[i]);
            }

            // arStyleList
            arStyleList.Clear();
            for (int i = 0; i < tf.arStyleList.Count; i++)
            {
                arStyleList.Add(tf.arStyleList[i]);
            }

            // arPosOpenBrackets
            arPosOpenBrackets.Clear();
            for (int i = 0; i < tf.arPosOpenBrackets.Count; i++)
            {
                arPosOpenBrackets.Add(tf.arPosOpenBrackets[i]);
            }

            // arPosCloseBrackets
            arPosCloseBrackets.Clear();
            for (int i = 0; i < tf.arPosCloseBrackets.Count; i++)
            {
                arPosCloseBrackets.Add(tf.arPosCloseBrackets[i]);
            }

// arTabTx
            arTabTx.Clear();
            for (int i = 0; i < tf.arTabTx.Count; i++)
            {
                // arTabTx must hold only boxed floats. Unboxing any other element type throws
                // InvalidCastException.
                arTabTx.Add((float)tf.arTabTx[i]);
            }

            // float
            lineSpacing = tf.lineSpacing;
            lineSpacingBeforePar = tf.lineSpacingBeforePar;
            lineSpacingAfterPar = tf.lineSpacingAfterPar;
            posRtf = tf.posRtf;
            maxHeigthLine = tf.maxHeigthLine;
            maxUpAdd = tf.maxUpAdd;
            maxDnAdd = tf.maxDnAdd;
            posEndWordPdf = tf.posEndWordPdf;
            posStartLine = tf.posStartLine;

            // bool
            endLine = tf.endLine;
            endLinePar = tf.endLinePar;
            endLineLine = tf.endLineLine;
            endPage = tf.endPage;
            textWrite = tf.textWrite;
            imageWrite = tf.imageWrite;

            // int
            alignmentText = tf.alignmentText;
            spaceWidth = tf.spaceWidth;
            bulletsLevel = tf.bulletsLevel;
            bulletsLevelOld = tf.bulletsLevelOld;


            // string
            imgSubFolder = tf.imgSubFolder;
            imgFolder = tf.imgFolder; ;
            imgFileName = tf.imgFileName;
            imgFileType = tf.imgFileType;
            imgNumName = tf.imgNumName;

            pageLi = tf.pageLi;
            pageRi = tf.pageRi;


            pnText = tf.pnText;
            startPosRtfImage = tf.startPosRtfImage;
            maxImageHeigth = tf.maxImageHeigth;

            imageWriteWidth = tf.imageWriteWidth;
            imageWriteHeigth = tf.imageWriteHeigth;
            headerFooterWrite = tf.headerFooterWrite;


            getParamParagraph = tf.getParamParagraph;

            sectNumber = tf.sectNumber;

            nesting = tf.nesting;

            itap = tf.itap;

            isemb = tf.isemb;

            shift = tf.shift;

            empty = tf.empty;

            sk = tf.sk;

            Progress = tf.Progress;

            numPageInSect = tf.numPageInSect;

            pgnStart = tf.pgnStart;

            // float
            pgnCyrX = tf.pgnCyrX;
            pgnCyrY = tf.pgnCyrY;

            pgnSize = tf.pgnSize;

            pgnFont = tf.pgnFont;

            pgnCurNumber = tf.pgnCurNumber;

            posNumPages = tf.posNumPages;
        }

        public int pgnFont;
        public int pgnTitle;
        public System.Collections.ArrayList arColorBk2 = new ArrayList();

        public float posEndWordPdf;

        public int Progress;

        // internal
        internal bool _s = false;

        // Public
        /// <summary>
        /// var alignment text one pararaph
        /// </summary>
        public int alignmentText = 1;

        /// <summary>
        /// array bold
        /// </summary>
        public System.Collections.ArrayList arBold = new ArrayList();

        /// <summary>
        /// array close stream
        /// </summary>
        public System.Collections.ArrayList arCloseStream = new ArrayList();

        /// <summary>
        /// array color
        /// </summary>
        public System.Collections.ArrayList arColor = new ArrayList();

        /// <summary>
        /// array Colors Background
        /// </summary>
        public System.Collections.ArrayList arColorBk = new ArrayList();


        /// <summary>
        /// array width color Background
        /// </summary>
        public System.Collections.ArrayList arColorBkWidth = new ArrayList();

        /// <summary>
        /// list colors
        /// </summary>
        public System.Collections.ArrayList arColorList = new ArrayList();

        /// <summary>
        /// array fi
        /// </summary>
        public System.Collections.ArrayList arFi = new ArrayList();

        /// <summary>
        /// array font
        /// </summary>
        public System.Collections.ArrayList arFont = new ArrayList();

        /// <summary>
        /// list fonts
        /// </summary>
        public System.Collections.ArrayList arFontList = new ArrayList();

        /// <summary>
        /// array fs
        /// </summary>
        public System.Collections.ArrayList arFs = new ArrayList();

        /// <summary>
        /// array Image
        /// </summary>
        public System.Collections.ArrayList arImage = new ArrayList();

        /// <summary>
        /// array italic
        /// </summary>
        public System.Collections.ArrayList arItalic = new ArrayList();

        /// <summary>
        /// array list levels
        /// </summary>
        public System.Collections.ArrayList arListText = new ArrayList();

        /// <summary>
        /// array open stream
        /// </summary>
        public System.Collections.ArrayList arOpenStream = new ArrayList();

        public System.Collections.ArrayList arPosCloseBrackets = new ArrayList();

        /// <summary>
        /// apPos Pages number
        /// </summary>
        public System.Collections.ArrayList arPosNumPages = new ArrayList();

        public System.Collections.ArrayList arPosOpenBrackets = new ArrayList();

        /// <summary>
        /// array arStrike
        /// </summary>
        public System.Collections.ArrayList arStrike = new ArrayList();

        /// <summary>
        /// array arStriked
        /// </summary>
        public System.Collections.ArrayList arStriked = new ArrayList();

        /// <summary>
        /// List Style Text
        /// </summary>
        public System.Collections.ArrayList arStyleList = new ArrayList();

        public System.Collections.ArrayList arSuperSub = new ArrayList();

        /// <summary>
        /// List tabulation
        /// </summary>
        public System.Collections.ArrayList arTabTx = new ArrayList();

        /// <summary>
        /// array Uderlined 
        /// </summary>
        public System.Collections.ArrayList arUline = new ArrayList();

        public System.Collections.ArrayList arUpDn = new ArrayList();

        /// <summary>
        /// Addres on URL
        /// </summary>
        public System.Collections.ArrayList arUrlAddres = new ArrayList();

        public System.Collections.ArrayList arV = new ArrayList();

        public int bulletsLevel = -1;

        public int bulletsLevelOld = -1;

        public int deleteSpaceBeginLine = 2;

        public string empty = "";

        /// <summary>
        /// End line
        /// </summary>
        public bool endLine = true;

        public bool endLineLine = true;

        /// <summary>
        /// End paragraph
        /// </summary>
        public bool endLinePar = true;

        /// <summary>
        /// End Page
        /// </summary>
        public bool endPage = true;

        public bool getParamParagraph = false;

        /// <summary>
        /// Header of footer
        /// List
        /// </summary>
        public System.Collections.ArrayList HeaderFooter = new ArrayList();

        public int headerFooterWrite = -1;

        /// <summary>
        /// Is image
        /// </summary>
        public bool imageWrite = false;

        public bool imageWriteHeigth = false;

        public bool imageWriteWidth = false;

        public string imgFileName = "";

        public string imgFileType = "";

        public string imgFolder = "";

        /// <summary>
        /// Number image file
        /// </summary>
        public int imgNumName = 0;

        public string imgSubFolder = "";

        public bool isemb = false;

        public int itap = 1;

        public float lineSpacing = 1;

        public float lineSpacingAfterPar = 0;

        public float lineSpacingBeforePar = 0;

        public int maxDnAdd = 0;

        /// <summary>
        /// Max heidth line
        /// </summary>
        public int maxHeigthLine = 0;

        public float maxImageHeigth = 0;

        public int maxUpAdd = 0;

        public int nesting = 0;

        public int numPageInSect = 0;

        public float pageLi = 0;

        public float pageRi = 0;

        public int pgnAlignment = 1;

        public int pgnCurNumber = 0;

        public float pgnCyrX = 0;

        /// <summary>
        /// Page number position
        /// </summary>
        public float pgnCyrY = 0;

        public int pgnSize = 0;

        public int pgnStart = 1;

        public int pnText = 0;

        public int posNumPages = 0;

        /// <summary>
        /// Positions locate file rtf
        /// </summary>
        public int posRtf = 0;

        public float posStartLine = 0;

        public int sectNumber = 0;

        public System.Collections.ArrayList sectSbk = new ArrayList();

        public string shift = "";

        /// <summary>
        /// Text Line
        /// </summary>
        public string sk = "";

        /// <summary>
        /// Space width
        /// </summary>
        public float spaceWidth = 0;

        public int startPosRtfImage = 0;

        /// <summary>
        /// Text is
        /// </summary>
        public bool textWrite = false;
    }

    /// <summary>
    /// Set HTML style for the text part of document
    /// </summary>
    public class eTextStyle
    {
        #region Constructor
        public eTextStyle()
        {
        }
        #endregion


        #region "Private Fields"
        private eFont _Font = eFont.Enable;
        private eFontColor _FontColor = new eFontColor();
        private string _FontFace = "";
        /// <summary>
        /// The default size is 0. The setter stores any int, with no clamping to the 1 to 7 range.
        /// </summary>
        private int _FontSize = 0;
        /// <summary>
        /// _HtmlParts and _Title are public fields. They can be changed without a property, and
        /// Title reads and writes the same _Title.
        /// </summary>
        public eHtmlParts _HtmlParts = eHtmlParts.Html_completely;
        private string _note = "";
        private int _StartCSSNumber = 1;
        /// <summary>
        /// StyleName defaults to "st". StartCSSNumber starts at 1, and both are stored as given.
        /// </summary>
        private string _StyleName = "st";
        private eTextAlignment _TextAligment = new eTextAlignment();
        public string _Title = "Untitled document";
        #endregion

        public string Serial;

        #region "Public properties"
        /// <summary>
        /// Fonts
        /// </summary>
        public eFont Font
        {
            set { _Font = value; }
            get { return _Font; }
        }

        public eFontColor FontColor
        {
            set { _FontColor = value; }
            get { return _FontColor; }
        }

        /// <summary>
        /// Predefined name of the font.
        /// It is used for all text,
        /// but if in RTF document some words are in figureted form -
        /// HTML text element will have his on font characteristics.
        /// Default: empty string
        /// </summary>
        public string FontFace
        {
            set { _FontFace = value; }
            get { return _FontFace; }
        }

        /// <summary>
        /// Refers to  HTML default font size.
        /// Recomended the value ranges from 1 to 7.
        /// In some cases font size from RTF will be higher then 7 or lower then 1.
        /// </summary>
        public int FontSize
        {
            set { _FontSize = value; }
            get { return _FontSize; }
        }

        public int StartCSSNumber
        {
            set { _StartCSSNumber = value; }
            get { return _StartCSSNumber; }
        }

        /// <summary>
        /// Get or Set text style name,
        /// Default "st".
        /// </summary>
        public string StyleName
        {
            set { _StyleName = value; }
            get { return _StyleName; }
        }

        public eTextAlignment TextAligment
        {
            set { _TextAligment = value; }
            get { return _TextAligment; }
        }

        /// <summary>
        /// Specifies the title for a document.
        /// Head tag has to be included
        /// </summary>
        public string Title
        {
            set { _Title = value; }
            get { return _Title; }
        }
        #endregion

        #region "Color Formatting Class"
        /// <summary>
        /// Each channel is -1 at first and again after Auto. SetRGB stores any ints, with no
        /// limiting to 0-255.
        /// </summary>
        public class eFontColor
        {
            public int b = -1;
            public int g = -1;
            public int r = -1;

            public void Auto()
            {
                r = -1;
                g = -1;
                b = -1;
            }

            /// <summary>
            /// Returns the three channels through ref parameters. After Auto, all three come back
            /// as -1.
            /// </summary>
            public void GetRGB(ref int R, ref int G, ref int B)
            {
                R = r;
                G = g;
                B = b;
            }

            public void SetRGB(int R, int G, int B)
            {
                r = R;
                g = G;
                b = B;
            }
        }
        #endregion

        #region "Enumerators"

        /// <summary>
        /// Input format of the source text.
        /// </summary>
        private class eInputFormat
        {
            /// <summary>
            /// We recomended to use  the mode for all cases " default.
            /// </summary>
            internal int InputFormat = 0;

            /// <summary>
            /// Codes are 0 by default and after Auto, 1 after Rtf, and 2 after Text. The class is
            /// private to eTextStyle.
            /// </summary>
            public void Auto()
            {
                InputFormat = 0;
            }

            public void Rtf()
            {
                InputFormat = 1;
            }

            public void Text()
            {
                InputFormat = 2;
            }
        }

        /// <summary>
        /// For nested formatting class View TextFormat
        /// The definition of the paragraph defaults
        /// For the meaning of words "paragraph" and "line" see HTML 4.1 specification-Style sheets
        /// http://www.w3.org/TR/2001/REC-html40-20011218/struct/global.html#h-7.5.3
        /// Formatting rules more clearly shown by the example fragment from the specification.
        /// Paragraphs are block level formatting structures (except for isolated inlines), whereas lines are inline level formatting structures.
        /// You can use the first-line pseudo-element to change the appearance of the first line(s) of the paragraph.
        /// <HTML>
        /// <HEAD>
        /// <STYLE type="text/css"><!--
        ///   /* set default margins and padding for two UA-defined
        ///      block-level  elements. */
        ///   BODY, DIV { margin: 0; padding: 0 }
        ///   /* make 1st line of  P element bold and blue */
        ///   P:first-line { font-weight: bold; color: blue }
        ///   /* make 1st character of  first line of P element big and bold */
        ///   P:first-letter { font-size: 300%; font-weight: bold }
        /// --></STYLE>
        /// </HEAD>
        /// <BODY>
        ///   <DIV>
        ///     <P>The first few words of this document will appear
        ///     in blue and slightly larger. The 'P' element is a block
        ///     level element and is blue. Its first letter is  bigger.
        ///     </P>
        ///     <P>Here's a second paragraph</P>
        ///   <!-- anonymous block box with one inline box inside it -->
        ///     Anonymous block box.
        ///     <!-- anonymous block box with two inline boxes inside it -->
        ///     This <SPAN>text is</SPAN> in two anonymous inline boxes.
        ///   </DIV>
        /// </BODY>
        /// </HTML> 
        /// </summary>
        public class eTextAlignment
        {
            /// <summary>
            /// Codes are -1 for Auto, 1 for Left, 2 for Center, 3 for Rigth and 4 for Justify. The
            /// field is public, so other values can also be written directly.
            /// </summary>
            public int TextAlignment = -1;

            public void Auto()
            {
                TextAlignment = -1;
            }

            public void Center()
            {
                TextAlignment = 2;
            }

            public void Justify()
            {
                TextAlignment = 4;
            }

            public void Left()
            {
                TextAlignment = 1;
            }

            public void Rigth()
            {
                TextAlignment = 3;
            }

        }

        #endregion
}


    /// <summary>
    /// Para
    /// </summary>
    public class PosStruct
    {
        public PosStruct()
        {
            bpos = 0;
            epos = 0;
            item = 0;
        }

        /// <summary>
        /// All three fields are value types, so the copy keeps no link to ps. A null ps throws
        /// NullReferenceException.
        /// </summary>
        public PosStruct(PosStruct ps)
        {
            bpos = ps.bpos;
            epos = ps.epos;
            item = ps.item;
        }

        /// <summary>
        /// bpos is a float while epos is an int, so this constructor takes a float begin and an int
        /// end.
        /// </summary>
        public PosStruct(float b, int e, int n)
        {
            bpos = b;
            epos = e;
            item = n;
        }

        public float bpos;

        public int epos;

        public int item;
    }
    #endregion
}
