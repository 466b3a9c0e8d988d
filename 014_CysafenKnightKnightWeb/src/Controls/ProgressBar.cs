/*
 * Web control that renders an outer bordered div with an inner coloured div, whose width is the
 * Value/MaxValue share as a percentage. Both values live in ViewState so they survive postbacks,
 * and unset values read as 100 and 0.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Cysafen.Knight.KnightWeb.Controls
{
    /// <summary>
    /// 进度条控件：按 Value / MaxValue 的比例画出已用部分
    /// </summary>
    [ToolboxData("<{0}:ProgressBar runat=server></{0}:ProgressBar>")]
    public class ProgressBar : WebControl
    {
        #region 属性
        /// <summary>
        /// 最大值
        /// </summary>
        public float MaxValue
        {
            // A value never set reads as 100; the cast back relies on only floats being stored
            // under this key.
            get { return ViewState["MaxValue"] == null ? 100f : (float)ViewState["MaxValue"]; }
            set { ViewState["MaxValue"] = value; }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public float Value
        {
            get { return ViewState["Value"] == null ? 0f : (float)ViewState["Value"]; }
            set { ViewState["Value"] = value; }
        }
        #endregion

        #region 方法
        public ProgressBar() : base(HtmlTextWriterTag.Div) { }

        /// <summary>
        /// 已用部分的百分比(0-100)
        /// </summary>
        private float Percent
        {
            // Examples: Value 30 with MaxValue 120 gives 25. Value 150 with MaxValue 100 clamps to
            // 100, and negative values clamp to 0. A MaxValue of 0 or less returns 0 before any
            // division.
            get { return MaxValue <= 0 ? 0 : Math.Max(0, Math.Min(100, Value * 100 / MaxValue)); }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute("border", "1px solid #999");
            // Width falls back to 300px when unset. The base call after it adds the id, class and
            // the remaining styles.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.IsEmpty ? "300px" : Width.ToString());
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The invariant culture keeps a dot decimal separator, which CSS needs: 33.333 becomes
            // 33.33%.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Percent.ToString("0.##", CultureInfo.InvariantCulture) + "%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "12px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#3a7bd5");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
        }
        #endregion
    }
}
