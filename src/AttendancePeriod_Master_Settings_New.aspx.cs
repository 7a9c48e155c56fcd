using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread;
using Npgsql;

public class AttendancePeriod_Master_Settings_New : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected HtmlGenericControl div2, imgdiv2, pnl2;
    protected RadioButtonList rblCourse;
    protected Label lblBatch, lblDay, lblerrmsg, lbl_popuperr;
    protected DropDownList ddlBatch, ddlDays;
    protected FpSpread FpDeptment;
    protected Button btnSave, btn_errorclose;

    // Runs sql with its values as the parameters @p0, @p1, ...
    static DataTable Query(string sql, params object[] values)
    {
        using (var adapter = new NpgsqlDataAdapter(sql, ConfigurationManager.ConnectionStrings["AttendanceDB"].ConnectionString))
        {
            for (int i = 0; i < values.Length; i++)
                adapter.SelectCommand.Parameters.AddWithValue("p" + i, values[i]);
            var table = new DataTable();
            adapter.Fill(table);
            return table;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
            return;
        rblCourse.DataSource = Query("SELECT course_id, course_name FROM course ORDER BY course_id");
        rblCourse.DataTextField = "course_name";
        rblCourse.DataValueField = "course_id";
        rblCourse.DataBind();
        rblCourse.SelectedIndex = 0;
        ddlBatch.DataSource = Query("SELECT batch_year FROM batch ORDER BY batch_year DESC");
        ddlBatch.DataTextField = "batch_year";
        ddlBatch.DataBind();
        for (var day = DayOfWeek.Monday; day <= DayOfWeek.Saturday; day++)
            ddlDays.Items.Add(day.ToString());
        BindDepartments();
    }

    protected void rblCourse_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindDepartments();
    }

    protected void ddlBatch_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindDepartments();
    }

    protected void ddlDays_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindDepartments();
    }

    // Shows the course's departments, each with the periods saved for the selected batch and day.
    void BindDepartments()
    {
        DataTable departments = Query(
            "SELECT d.dept_code, d.dept_name, c.periods_per_day, ARRAY(SELECT period FROM attendance_period a"
            + " WHERE a.dept_code = d.dept_code AND batch_year = @p1 AND day_name = @p2) AS periods"
            + " FROM department d JOIN course c ON c.course_id = d.course_id WHERE d.course_id = @p0 ORDER BY d.dept_name",
            int.Parse(rblCourse.SelectedValue), int.Parse(ddlBatch.SelectedValue), ddlDays.SelectedValue);
        FpDeptment.Visible = btnSave.Visible = departments.Rows.Count > 0;
        lblerrmsg.Visible = !FpDeptment.Visible;
        lblerrmsg.Text = "No Records Found";
        if (!FpDeptment.Visible)
            return;
        SheetView sheet = FpDeptment.Sheets[0];
        int periods = (int)departments.Rows[0]["periods_per_day"];
        sheet.RowCount = departments.Rows.Count + 1;
        sheet.ColumnCount = periods + 1;
        sheet.ColumnHeader.Cells[0, 0].Text = "Department";
        sheet.Cells[0, 0].Text = "Select All";
        for (int period = 1; period <= periods; period++)
        {
            sheet.ColumnHeader.Cells[0, period].Text = period.ToString();
            sheet.Cells[0, period].CellType = new CheckBoxCellType { AutoPostBack = true };
            sheet.Cells[0, period].Value = false;
        }
        for (int row = 1; row < sheet.RowCount; row++)
        {
            DataRow department = departments.Rows[row - 1];
            sheet.Cells[row, 0].Text = (string)department["dept_name"];
            sheet.Cells[row, 0].Tag = department["dept_code"];
            for (int period = 1; period <= periods; period++)
            {
                sheet.Cells[row, period].CellType = new CheckBoxCellType();
                sheet.Cells[row, period].Value = Array.IndexOf((int[])department["periods"], period) >= 0;
            }
        }
    }

    protected void FpDeptment_ButtonCommand(object sender, SpreadCommandEventArgs e)
    {
        var cell = (Point)e.CommandArgument;
        if (cell.X != 0)
            return;
        for (int row = 1; row < e.SheetView.RowCount; row++)
            e.SheetView.Cells[row, cell.Y].Value = e.SheetView.Cells[0, cell.Y].Value;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        SheetView sheet = FpDeptment.Sheets[0];
        var departments = new List<string>();
        var tickedDepartments = new List<string>();
        var tickedPeriods = new List<int>();
        for (int row = 1; row < sheet.RowCount; row++)
        {
            departments.Add((string)sheet.Cells[row, 0].Tag);
            for (int period = 1; period < sheet.ColumnCount; period++)
                if (true.Equals(sheet.Cells[row, period].Value))
                {
                    tickedDepartments.Add(departments[row - 1]);
                    tickedPeriods.Add(period);
                }
        }
        try
        {
            Query("DELETE FROM attendance_period WHERE dept_code = ANY(@p0) AND batch_year = @p1 AND day_name = @p2;"
                + " INSERT INTO attendance_period SELECT unnest(@p3), @p1, @p2, unnest(@p4)",
                departments.ToArray(), int.Parse(ddlBatch.SelectedValue), ddlDays.SelectedValue, tickedDepartments.ToArray(), tickedPeriods.ToArray());
            lbl_popuperr.Text = "Saved Successfully";
        }
        catch (Exception ex)
        {
            lbl_popuperr.Text = ex.Message;
        }
        imgdiv2.Visible = true;
    }

    protected void btn_errorclose_Click(object sender, EventArgs e)
    {
        imgdiv2.Visible = false;
    }
}
