using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread;

namespace ASP {
    public class attendancemod_attendanceperiod_master_settings_new_aspx : global::AttendancePeriod_Master_Settings_New {

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildPage();
            Request.ValidateInput();
        }

        private void BuildPage() {
            Title = "";
            MasterPageFile = "~/AttendanceMOD/AttendanceSubSiteMaster.master";
            EnableEventValidation = false;
            MaintainScrollPositionOnPostBack = true;
            InitializeCulture();
            AddContentTemplate("head", new CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(BuildMainContent));
        }

        private static LiteralControl Literal(string text) {
            return new LiteralControl(text);
        }

        private static void SetBookAntiqua(FontInfo font) {
            font.Bold = true;
            font.Name = "Book Antiqua";
            font.Size = FontUnit.Medium;
        }

        private void BuildHeadContent(Control container) {
            container.Controls.Add(Literal("\r\n"));
        }

        private void BuildMainContent(Control container) {
            container.Controls.Add(BuildScriptManager1());
            container.Controls.Add(Literal("\r\n        <br />\r\n        <center>\r\n            <div>\r\n                <span class=\"fontstyleheader\" style=\"color: Green\">Attendance Period Master Settings</span>\r\n            </div>\r\n        </center>\r\n        <br />\r\n        <center>\r\n            "));
            container.Controls.Add(BuildDiv2());
            container.Controls.Add(Literal("\r\n        </center>\r\n        <br />\r\n        "));
            container.Controls.Add(BuildLblErrMsg());
            container.Controls.Add(Literal("\r\n        <br />\r\n        <center>\r\n            "));
            container.Controls.Add(BuildFpDeptment());
            container.Controls.Add(Literal("\r\n            <br />\r\n            <table>\r\n                <tr>\r\n                    <td>\r\n                        "));
            container.Controls.Add(BuildBtnSave());
            container.Controls.Add(Literal("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n        </center>\r\n        "));
            container.Controls.Add(BuildImgDiv2());
            container.Controls.Add(Literal("\r\n        </form>\r\n    </body>\r\n    </html>\r\n"));
        }

        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        private ScriptManager BuildScriptManager1() {
            ScriptManager1 = new ScriptManager();
            ScriptManager1.TemplateControl = this;
            ScriptManager1.ID = "ScriptManager1";
            return ScriptManager1;
        }

        private HtmlGenericControl BuildDiv2() {
            div2 = new HtmlGenericControl("div");
            div2.TemplateControl = this;
            div2.ID = "div2";
            div2.Visible = true;
            div2.Controls.Add(Literal("\r\n                <center>\r\n                    <table class=\"maintablestyle\" style=\"width: 971px; height: 40px;\">\r\n                        <tr>\r\n                            <td>\r\n                                "));
            div2.Controls.Add(BuildRblCourse());
            div2.Controls.Add(Literal("\r\n                            </td>\r\n                            <td>\r\n                                "));
            div2.Controls.Add(BuildLblBatch());
            div2.Controls.Add(Literal("\r\n                            </td>\r\n                            <td>\r\n                                "));
            div2.Controls.Add(BuildDdlBatch());
            div2.Controls.Add(Literal("\r\n                            </td>\r\n                            <td>\r\n                                "));
            div2.Controls.Add(BuildLblDay());
            div2.Controls.Add(Literal("\r\n                            </td>\r\n                            <td>\r\n                                "));
            div2.Controls.Add(BuildDdlDays());
            div2.Controls.Add(Literal("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                </center>\r\n            "));
            return div2;
        }

        private RadioButtonList BuildRblCourse() {
            rblCourse = new RadioButtonList();
            rblCourse.ApplyStyleSheetSkin(this);
            rblCourse.ID = "rblCourse";
            SetBookAntiqua(rblCourse.Font);
            rblCourse.AutoPostBack = true;
            rblCourse.RepeatDirection = RepeatDirection.Horizontal;
            rblCourse.SelectedIndexChanged += rblCourse_SelectedIndexChanged;
            return rblCourse;
        }

        private Label BuildLblBatch() {
            lblBatch = new Label();
            lblBatch.ApplyStyleSheetSkin(this);
            lblBatch.ID = "lblBatch";
            lblBatch.Text = "Batch";
            SetBookAntiqua(lblBatch.Font);
            return lblBatch;
        }

        private DropDownList BuildDdlBatch() {
            ddlBatch = new DropDownList();
            ddlBatch.ApplyStyleSheetSkin(this);
            ddlBatch.ID = "ddlBatch";
            SetBookAntiqua(ddlBatch.Font);
            ddlBatch.AutoPostBack = true;
            ddlBatch.SelectedIndexChanged += ddlBatch_SelectedIndexChanged;
            return ddlBatch;
        }

        private Label BuildLblDay() {
            lblDay = new Label();
            lblDay.ApplyStyleSheetSkin(this);
            lblDay.ID = "lblDay";
            lblDay.Text = "Day";
            SetBookAntiqua(lblDay.Font);
            return lblDay;
        }

        private DropDownList BuildDdlDays() {
            ddlDays = new DropDownList();
            ddlDays.ApplyStyleSheetSkin(this);
            ddlDays.ID = "ddlDays";
            SetBookAntiqua(ddlDays.Font);
            ddlDays.Width = Unit.Pixel(100);
            ddlDays.AutoPostBack = true;
            ddlDays.SelectedIndexChanged += ddlDays_SelectedIndexChanged;
            return ddlDays;
        }

        private Label BuildLblErrMsg() {
            lblerrmsg = new Label();
            lblerrmsg.TemplateControl = this;
            lblerrmsg.ApplyStyleSheetSkin(this);
            lblerrmsg.ID = "lblerrmsg";
            lblerrmsg.Text = "";
            lblerrmsg.ForeColor = Color.Red;
            lblerrmsg.Visible = false;
            SetBookAntiqua(lblerrmsg.Font);
            return lblerrmsg;
        }

        private FpSpread BuildFpDeptment() {
            FpDeptment = new FpSpread();
            FpDeptment.TemplateControl = this;
            FpDeptment.ApplyStyleSheetSkin(this);
            FpDeptment.ID = "FpDeptment";
            FpDeptment.Attributes["AutoPostBack"] = "False";
            FpDeptment.Visible = false;
            FpDeptment.BorderStyle = BorderStyle.Solid;
            FpDeptment.BorderWidth = Unit.Pixel(0);
            FpDeptment.CssClass = "spreadborder";
            FpDeptment.ShowHeaderSelection = false;
            FpDeptment.Sheets.Add(new SheetView { SheetName = "Sheet1" });
            FpDeptment.ButtonCommand += FpDeptment_ButtonCommand;
            return FpDeptment;
        }

        private Button BuildBtnSave() {
            btnSave = new Button();
            btnSave.TemplateControl = this;
            btnSave.ApplyStyleSheetSkin(this);
            btnSave.ID = "btnSave";
            btnSave.Visible = false;
            SetBookAntiqua(btnSave.Font);
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            return btnSave;
        }

        private HtmlGenericControl BuildImgDiv2() {
            imgdiv2 = new HtmlGenericControl("div");
            imgdiv2.TemplateControl = this;
            imgdiv2.ID = "imgdiv2";
            imgdiv2.Visible = false;
            imgdiv2.Attributes["style"] = "height: 100%; z-index: 1000;\r\n            width: 100%; background-color: rgba(54, 25, 25, .2); position: absolute; top: 0;\r\n            left: 0px;";
            imgdiv2.Controls.Add(Literal("\r\n            <center>\r\n                "));
            imgdiv2.Controls.Add(BuildPnl2());
            imgdiv2.Controls.Add(Literal("\r\n            </center>\r\n        "));
            return imgdiv2;
        }

        private HtmlGenericControl BuildPnl2() {
            pnl2 = new HtmlGenericControl("div");
            pnl2.ID = "pnl2";
            pnl2.Attributes["class"] = "table";
            pnl2.Attributes["style"] = "background-color: White; height: 120px;\r\n                    width: 238px; border: 5px solid #0CA6CA; border-top: 25px solid #0CA6CA; margin-top: 200px;\r\n                    border-radius: 10px;";
            pnl2.Controls.Add(Literal("\r\n                    <center>\r\n                        <table style=\"height: 100px; width: 100%\">\r\n                            <tr>\r\n                                <td align=\"center\">\r\n                                    "));
            pnl2.Controls.Add(BuildLblPopupErr());
            pnl2.Controls.Add(Literal("\r\n                                </td>\r\n                            </tr>\r\n                            <tr>\r\n                                <td>\r\n                                    <center>\r\n                                        "));
            pnl2.Controls.Add(BuildBtnErrorClose());
            pnl2.Controls.Add(Literal("\r\n                                    </center>\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </center>\r\n                "));
            return pnl2;
        }

        private Label BuildLblPopupErr() {
            lbl_popuperr = new Label();
            lbl_popuperr.ApplyStyleSheetSkin(this);
            lbl_popuperr.ID = "lbl_popuperr";
            lbl_popuperr.Text = "";
            lbl_popuperr.Attributes["style"] = "color: Red;";
            SetBookAntiqua(lbl_popuperr.Font);
            return lbl_popuperr;
        }

        private Button BuildBtnErrorClose() {
            btn_errorclose = new Button();
            btn_errorclose.ApplyStyleSheetSkin(this);
            btn_errorclose.ID = "btn_errorclose";
            btn_errorclose.CssClass = " textbox btn1 comm";
            SetBookAntiqua(btn_errorclose.Font);
            btn_errorclose.Attributes["style"] = "height: 28px; width: 65px;";
            btn_errorclose.Text = "Ok";
            btn_errorclose.Click += btn_errorclose_Click;
            return btn_errorclose;
        }
    }
}
