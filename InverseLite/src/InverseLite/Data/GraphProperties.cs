/*
 * Holds the display settings for a chart's x and y axes, its title and three curves (model,
 * calculated and field) as one value type. Each private field is exposed through a plain get/set
 * property that stores and returns the value unchanged, with no checks. The Category, Description
 * and DisplayName attributes let a property grid group these settings under headings and show
 * readable captions and help text. Because it is a struct, each copy carries its own values, so a
 * caller that edits a copy must assign it back for the change to stick.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using ZedGraph;

using CSharp = Microsoft.CSharp;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraPrinting;

namespace InverseLite.Data
{
    /// <summary>
    /// General data structure for all the inverselite data
    /// </summary>

    public struct GraphProperties
    {
        /// <summary>
        /// In a default instance this field is zero, which is DashStyle.Solid, so an unset axis
        /// style reads as a solid line.
        /// </summary>
        DashStyle xlinestyle;
        /// <summary>
        /// CategoryAttribute groups the property under a heading, DescriptionAttribute supplies the
        /// help text, and DisplayName replaces the property name as the caption a property grid
        /// shows.
        /// </summary>
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the line style of the x-Axis"), DisplayName("x-Axis Line Style")]
        public DashStyle XLineStyle
        {
            get { return xlinestyle; }
            set { xlinestyle = value;}
        }


        /// <summary>
        /// The setter accepts any int, including zero or negative widths; whatever is stored is
        /// returned as is.
        /// </summary>
        int xlinewidth;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the thickness the x-Axis"), DisplayName("x-Axis Line Thickness")]
        public int XLineWidth
        {
            get { return xlinewidth; }
            set { xlinewidth = value;}
        }


        /// <summary>
        /// A default instance holds Color.Empty here until a color is assigned.
        /// </summary>
        Color xlinecolor;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the color x-Axis"), DisplayName("x-Axis Line Color")]
        public Color XLineColor
        {
            get { return xlinecolor; }
            set { xlinecolor = value;}
        }

        /// <summary>
        /// Starts false in a default instance, so this setting reads as hidden until it is set to
        /// true.
        /// </summary>
        bool xlinevisibility;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the Visibility of the x-Axis"), DisplayName("Show x-Axis ?")]
        public bool XLineVisibility
        {
            get { return xlinevisibility; }
            set { xlinevisibility = value;}
        }

        /// <summary>
        /// Null in a default instance; the label text is stored and returned as given, with no
        /// trimming or empty check.
        /// </summary>
        string xlabeltext;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the x-Axis Label"), DisplayName("x-Axis Label")]
        public string XLabelText
        {
            get { return xlabeltext; }
            set { xlabeltext = value;}
        }

        /// <summary>
        /// The font is kept as a name string, not a Font object, so nothing here checks that the
        /// name matches an installed font.
        /// </summary>
        string xlabelfont;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the x-Axis Label Font"), DisplayName("x-Axis Font")]
        public string XLabelFont
        {
            get { return xlabelfont; }
            set { xlabelfont = value;}
        }

        /// <summary>
        /// Like the axis line color, this starts as Color.Empty.
        /// </summary>
        Color xLabelColor;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the x-Axis Label Font Color"), DisplayName("x-Axis Text Color")]
        public Color XLabelColor
        {
            get { return xLabelColor; }
            set { xLabelColor = value;}
        }

        /// <summary>
        /// Size is a plain int with no range limit, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        int xLabelfontsize;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the x-Axis Label Font Size"), DisplayName("x-Axis Text Size")]
        public int XLabelFontSize
        {
            get { return xLabelfontsize; }
            set { xLabelfontsize = value;}
        }

        /// <summary>
        /// Bold is a single flag, separate from the font name, and starts false.
        /// </summary>
        bool xLabelfontbold;
        [CategoryAttribute("X-Axis Properties"), DescriptionAttribute("Defines the x-Axis Label Font Bold status"), DisplayName("Bold x-Axis Text ?")]
        public bool XLabelFontBold
        {
            get { return xLabelfontbold; }
            set { xLabelfontbold = value;}
        }


        /// <summary>
        /// The y-axis properties carry no DisplayName, so a property grid captions them with the
        /// raw property name, for example YLineStyle rather than a phrase like the x-axis ones use.
        /// </summary>
        DashStyle ylinestyle;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the line style of the y-Axis")]
        public DashStyle YLineStyle
        {
            get { return ylinestyle; }
            set { ylinestyle = value;}
        }

        /// <summary>
        /// Same rules as XLineWidth: any int is stored, zero included.
        /// </summary>
        int ylinewidth;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the thickness of  the y-Axis")]
        public int YLineWidth
        {
            get { return ylinewidth; }
            set { ylinewidth = value;}
        }

        /// <summary>
        /// Starts as Color.Empty in a default instance.
        /// </summary>
        Color ylinecolor;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the color of the y-Axis")]
        public Color YLineColor
        {
            get { return ylinecolor; }
            set { ylinecolor = value;}
        }

        /// <summary>
        /// False by default, matching the x-axis visibility flag.
        /// </summary>
        bool ylinevisibility;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the Visibility of the  y-Axis")]
        public bool YLineVisibility
        {
            get { return ylinevisibility; }
            set { ylinevisibility = value;}
        }

        /// <summary>
        /// Stored unchanged and null until set.
        /// </summary>
        string ylabeltext;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the y-Axis Label")]
        public string YLabelText
        {
            get { return ylabeltext; }
            set { ylabeltext = value;}
        }

        /// <summary>
        /// A font name string, as for the x-axis label.
        /// </summary>
        string ylabelfont;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the Y-Axis Label Font")]
        public string YLabelFont
        {
            get { return ylabelfont; }
            set { ylabelfont = value;}
        }

        Color yLabelColor;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the Y-Axis Label Font Color")]
        public Color YLabelColor
        {
            get { return yLabelColor; }
            set { yLabelColor = value;}
        }

        /// <summary>
        /// No range check, so the stored size is whatever the caller assigns.
        /// </summary>
        int yLabelfontsize;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the Y-Axis Label Font Size")]
        public int YLabelFontSize
        {
            get { return yLabelfontsize; }
            set { yLabelfontsize = value;}
        }

        /// <summary>
        /// Independent of YLabelFont; bold is applied by whatever reads this flag.
        /// </summary>
        bool yLabelfontbold;
        [CategoryAttribute("Y-Axis Properties"), DescriptionAttribute("Defines the Y-Axis Label Font Bold status")]
        public bool YLabelFontBold
        {
            get { return yLabelfontbold; }
            set {  yLabelfontbold = value;}
        }

        /// <summary>
        /// The chart title group uses DisplayName again, so its captions differ from the property
        /// names, for example "Chart Title Text" for ChartLabelText.
        /// </summary>
        string chtlabeltext;
        [CategoryAttribute("Chart Title Properties"), DescriptionAttribute("Defines the Chart Title"), DisplayName("Chart Title Text")]
        public string ChartLabelText
        {
            get { return chtlabeltext; }
            set { chtlabeltext = value; }
        }
        /// <summary>
        /// Kept as a font name string, like the axis label fonts.
        /// </summary>
        string chtlabelfont;
        [CategoryAttribute("Chart Title Properties"), DescriptionAttribute("Defines the Chart Title Font"), DisplayName("Chart Title Font")]
        public string ChartLabelFont
        {
            get { return chtlabelfont; }
            set { chtlabelfont = value; }
        }
        /// <summary>
        /// Color.Empty until assigned.
        /// </summary>
        Color chtlabelcolor;
        [CategoryAttribute("Chart Title Properties"), DescriptionAttribute("Defines theChart Title Color"), DisplayName("Chart Title Font Color")]
        public Color ChartLabelColor
        {
            get { return chtlabelcolor; }
            set { chtlabelcolor = value; }
        }
        /// <summary>
        /// Any int is accepted as the title size.
        /// </summary>
        int chtlabelfontsize;
        [CategoryAttribute("Chart Title Properties"), DescriptionAttribute("Defines the Chart Title Font Size"), DisplayName("Chart Title Font Size")]
        public int ChartLabelFontSize
        {
            get { return chtlabelfontsize; }
            set { chtlabelfontsize = value; }
        }
        /// <summary>
        /// Starts false, so the title is not bold in a default instance.
        /// </summary>
        bool chtLabelfontbold;
        [CategoryAttribute("Chart Title Properties"), DescriptionAttribute("Defines the Chart Title Bold status"), DisplayName("Chart Title Font Bold")]
        public bool ChartLabelFontBold
        {
            get { return chtLabelfontbold; }
            set { chtLabelfontbold = value; }
        }

        /// <summary>
        /// The model curve settings repeat the axis pattern of style, width, color and visibility,
        /// without a text or font part and without DisplayName captions.
        /// </summary>
        DashStyle mlinestyle;
        [CategoryAttribute("Model Curve Properties"), DescriptionAttribute("Defines the style Model Curve")]
        public DashStyle MLineStyle
        {
            get { return mlinestyle; }
            set { mlinestyle = value; }
        }

        /// <summary>
        /// Zero in a default instance; no minimum is enforced.
        /// </summary>
        int mlinewidth;
        [CategoryAttribute("Model Curve Properties"), DescriptionAttribute("Defines the thickness of the Model Curve")]
        public int MLineWidth
        {
            get { return mlinewidth; }
            set { mlinewidth = value; }
        }

        /// <summary>
        /// Color.Empty until assigned.
        /// </summary>
        Color mlinecolor;
        [CategoryAttribute("Model Curve Properties"), DescriptionAttribute("Defines the color of the Model Curve")]
        public Color MLineColor
        {
            get { return mlinecolor; }
            set { mlinecolor = value; }
        }

        /// <summary>
        /// False by default, so this flag reads as hidden until it is set.
        /// </summary>
        bool mlinevisibility;
        [CategoryAttribute("Model Curve Properties"), DescriptionAttribute("Defines the Visibility of the Model Curve")]
        public bool MLineVisibility
        {
            get { return mlinevisibility; }
            set { mlinevisibility = value; }
        }


        /// <summary>
        /// The calculated curve has the same four settings as the model curve, grouped under their
        /// own heading.
        /// </summary>
        DashStyle clinestyle;
        [CategoryAttribute("Calculated Curve Properties"), DescriptionAttribute("Defines the style of the Calculated Curve")]
        public DashStyle CLineStyle
        {
            get { return clinestyle; }
            set { clinestyle = value; }
        }

        /// <summary>
        /// Any int is stored as the thickness.
        /// </summary>
        int clinewidth;
        [CategoryAttribute("Calculated Curve Properties"), DescriptionAttribute("Defines the thickness of the Calculated Curve")]
        public int CLineWidth
        {
            get { return clinewidth; }
            set { clinewidth = value; }
        }

        /// <summary>
        /// Starts as Color.Empty.
        /// </summary>
        Color clinecolor;
        [CategoryAttribute("Calculated Curve Properties"), DescriptionAttribute("Defines the color of the Calculated Curve")]
        public Color CLineColor
        {
            get { return clinecolor; }
            set { clinecolor = value; }
        }

        /// <summary>
        /// Starts false like the other visibility flags.
        /// </summary>
        bool clinevisibility;
        [CategoryAttribute("Calculated Curve Properties"), DescriptionAttribute("Defines the Visibility of the Calculated Curve")]
        public bool CLineVisibility
        {
            get { return clinevisibility; }
            set { clinevisibility = value; }
        }
        

        /// <summary>
        /// A property grid groups properties by exact category text, so all four field curve
        /// properties must keep this same string to stay under one heading.
        /// </summary>
        DashStyle flinestyle;
        [CategoryAttribute("Feild Curve Properties"), DescriptionAttribute("Defines the style of the Feild Curve")]
        public DashStyle FLineStyle
        {
            get { return flinestyle; }
            set { flinestyle = value; }
        }

        /// <summary>
        /// Thickness is stored unchecked.
        /// </summary>
        int flinewidth;
        [CategoryAttribute("Feild Curve Properties"), DescriptionAttribute("Defines the thickness of the Feild Curve")]
        public int FLineWidth
        {
            get { return flinewidth; }
            set { flinewidth = value; }
        }

        /// <summary>
        /// Color.Empty until a color is assigned.
        /// </summary>
        Color flinecolor;
        [CategoryAttribute("Feild Curve Properties"), DescriptionAttribute("Defines the color of the Feild Curve")]
        public Color FLineColor
        {
            get { return flinecolor; }
            set { flinecolor = value; }
        }

        /// <summary>
        /// As with every visibility flag here, a default instance reports false.
        /// </summary>
        bool flinevisibility;
        [CategoryAttribute("Feild Curve Properties"), DescriptionAttribute("Defines the Visibility of the Feild Curve")]
        public bool FLineVisibility
        {
            get { return flinevisibility; }
            set { flinevisibility = value; }
        }
	}
}
