/*
 * Scales WinForms controls from a recorded baseline and walks control trees to apply that scaling
 * or persistence. ControlResizableAdapter records one control's size, font and position in
 * InitSize, and ChangeViewRatio later recomputes them from those recorded values, so InitSize must
 * run first. The other two classes walk a control tree recursively, applying sizing or
 * SaveData/LoadData to each control that implements the matching interface.
 */
using System.Linq;
using SettingsToAccessDB.DAOs;
using System.Windows.Forms;

namespace SettingsToAccessDB
{
	public class ControlResizableAdapter
	{
		private IControlResizable ctl_;
		/// <summary>
		/// Extra multiplier applied after the percentage; 1 leaves the scaled values unchanged.
		/// </summary>
		public float tuneratio = 1f;
		
		public ControlResizableAdapter(IControlResizable ctl)
		{
			ctl_ = ctl;
		}

		public virtual void InitSize()
		{
			ctl_.OrgWidth = ctl_.pWidth;
			ctl_.OrgHeight = ctl_.pHeight;

			ctl_.OrgFontsize = ctl_.pFontSize;

			ctl_.OrgTop = ctl_.pTop;
			ctl_.OrgLeft = ctl_.pLeft;
		}

		/// <summary>
		/// ratio is a percentage, and every value is derived from the Org* snapshot rather than the
		/// current size, so repeated calls do not compound. The int fields divide by 100 as
		/// integers before tuneratio applies: OrgHeight 23 at ratio 150 gives 3450 / 100 = 34, then
		/// 34 * 1f.
		/// </summary>
		public virtual void ChangeViewRatio(int ratio)
		{
            var tempsize = ctl_.OrgFontsize * ratio / 100f * tuneratio;
            // A font size below 1 becomes 9; for example, OrgFontsize 9 at ratio 5 gives 0.45,
            // which is replaced by 9.
            if (tempsize < 1f)
                tempsize = 9f;
			ctl_.pHeight = (int)(ctl_.OrgHeight * ratio / 100 * tuneratio);
			ctl_.pWidth = (int)(ctl_.OrgWidth * ratio / 100 * tuneratio);

			ctl_.pFontSize = tempsize;

			ctl_.pTop = (int)(ctl_.OrgTop * ratio / 100 * tuneratio);
			ctl_.pLeft = (int)(ctl_.OrgLeft * ratio / 100 * tuneratio);
		}
	}

	public class ControlSizeChangeAdapter
	{
		public ControlSizeChangeAdapter() { }

        public virtual void ChangeSize(Control control, int ratio)
		{
            var self = control as IControlResizable;
            // A control that is not resizable ends this call, so the recursion does not go through
            // it.
            if (self == null)
                return;

            self.ChangeViewRatio(ratio);
			
            foreach (var ctl in control.Controls.OfType<Control>())
            {
                ChangeSize(ctl, ratio);
                
                // This loop still reaches resizable children of ctl when ctl itself is not
                // resizable and its own ChangeSize returned early.
                foreach (var rctl in ctl.Controls.OfType<IControlResizable>())
                    rctl.ChangeViewRatio(ratio);
            }
        }

        public virtual void InitSize(Control control)
		{
            var self = control as IControlResizable;
            if (self == null)
                return;
            self.InitSize();
            
			foreach (var ctl in control.Controls.OfType<Control>())
            {
                InitSize(ctl);
                
                foreach (var rctl in ctl.Controls.OfType<IControlResizable>())
                    rctl.InitSize();
            }
        }
    }

    public class ControlSizeSaveAdapter
    {
        public ControlSizeSaveAdapter() { }

        public virtual void SaveData(Control control, DAOContext con, string header)
        {
            foreach (var ctl in control.Controls.OfType<Control>())
            {
                SaveData(ctl, con, header);
                
                foreach (var rctl in ctl.Controls.OfType<IControlSizeResizeSavable>())
                    rctl.SaveData(con, header);
            }
            
            // Unlike ChangeSize, this walk goes through every child whether or not the parent is
            // savable, and the control itself is handled after its subtree.
            var self = control as IControlSizeResizeSavable;
            if (self == null)
				return;
            self.SaveData(con, header);
        }

        public virtual void LoadData(Control control, DAOContext con, string header)
        {
            foreach (var ctl in control.Controls.OfType<Control>())
            {
                LoadData(ctl, con, header);
                
                foreach (var rctl in ctl.Controls.OfType<IControlSizeResizeSavable>())
                    rctl.LoadData(con, header);
            }
            
            var self = control as IControlSizeResizeSavable;
            if (self == null)
				return;
            self.LoadData(con, header);
        }
    }
}
