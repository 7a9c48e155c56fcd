// Stand-in for FarPoint Spread for ASP.NET, which no registry here serves: only the members
// that the page calls. It renders the first sheet as a table of text and check boxes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    public delegate void SpreadCommandEventHandler(object sender, SpreadCommandEventArgs e);

    public class SpreadCommandEventArgs : CommandEventArgs
    {
        public SpreadCommandEventArgs(SheetView sheetView, Point cell) : base("ButtonClicked", cell)
        {
            SheetView = sheetView;
        }

        public SheetView SheetView { get; private set; }
    }

    [Serializable]
    public class CheckBoxCellType
    {
        public bool AutoPostBack { get; set; }
    }

    [Serializable]
    public class Cell
    {
        public object Value { get; set; }
        public object Tag { get; set; }
        public CheckBoxCellType CellType { get; set; }

        public string Text
        {
            get { return Convert.ToString(Value); }
            set { Value = value; }
        }
    }

    [Serializable]
    public class Cells
    {
        readonly Dictionary<Point, Cell> cells = new Dictionary<Point, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                Cell cell;
                if (!cells.TryGetValue(new Point(row, column), out cell))
                    cells[new Point(row, column)] = cell = new Cell();
                return cell;
            }
        }
    }

    [Serializable]
    public class ColumnHeader
    {
        public readonly Cells Cells = new Cells();
    }

    [Serializable]
    public class SheetView
    {
        public string SheetName { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public readonly Cells Cells = new Cells();
        public readonly ColumnHeader ColumnHeader = new ColumnHeader();
    }

    public class FpSpread : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        public List<SheetView> Sheets { get; private set; } = new List<SheetView>();
        public bool ShowHeaderSelection { get; set; }
        public event SpreadCommandEventHandler ButtonCommand;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Sheets);
        }

        protected override void LoadViewState(object state)
        {
            base.LoadViewState(((Pair)state).First);
            Sheets = (List<SheetView>)((Pair)state).Second;
        }

        // The hidden field makes ASP.NET hand the posted check boxes to LoadPostData.
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" />");
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = Sheets[0];
            writer.Write("<tr>");
            for (int column = 0; column < sheet.ColumnCount; column++)
                writer.Write("<th>" + HttpUtility.HtmlEncode(sheet.ColumnHeader.Cells[0, column].Text) + "</th>");
            writer.Write("</tr>");
            for (int row = 0; row < sheet.RowCount; row++)
            {
                writer.Write("<tr>");
                for (int column = 0; column < sheet.ColumnCount; column++)
                {
                    Cell cell = sheet.Cells[row, column];
                    writer.Write("<td>");
                    if (cell.CellType == null)
                        writer.Write(HttpUtility.HtmlEncode(cell.Text));
                    else
                        writer.Write("<input type=\"checkbox\" name=\"" + CheckBoxName(row, column) + "\""
                            + (true.Equals(cell.Value) ? " checked=\"checked\"" : "")
                            + (cell.CellType.AutoPostBack ? " onclick=\"" + Page.ClientScript.GetPostBackEventReference(this, row + "," + column) + "\"" : "")
                            + " />");
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
        }

        string CheckBoxName(int row, int column)
        {
            return UniqueID + "$" + row + "," + column;
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SheetView sheet = Sheets[0];
            for (int row = 0; row < sheet.RowCount; row++)
                for (int column = 0; column < sheet.ColumnCount; column++)
                    if (sheet.Cells[row, column].CellType != null)
                        sheet.Cells[row, column].Value = postCollection[CheckBoxName(row, column)] != null;
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] cell = eventArgument.Split(',');
            ButtonCommand(this, new SpreadCommandEventArgs(Sheets[0], new Point(int.Parse(cell[0]), int.Parse(cell[1]))));
        }
    }
}
