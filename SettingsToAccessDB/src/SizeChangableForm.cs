/*
 * Adds view-ratio scaling and layout persistence to a Form. Scaling goes through a
 * ControlResizableAdapter, and saving through a SizeSavableFormAdapter rather than the adapter the
 * other controls use. Height and width are set through Size. The adapters only touch the form
 * through its interface properties, and InitSize must record the baseline before ChangeViewRatio
 * scales from it.
 */
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;
using System.Drawing;

namespace SettingsToAccessDB
{
	public class SizeChangableForm : Form, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable
	{
		ControlResizableAdapter sizeAdapt;
		SizeSavableFormAdapter saveAdapt;

		public SizeChangableForm()
		{
			sizeAdapt = new ControlResizableAdapter(this);
			// This form-specific save adapter is used in place of SizeSavableAdapter.
			saveAdapt = new SizeSavableFormAdapter(this);
			Ext = "Form";
			// Turns off WinForms automatic scaling so the framework does not alter the sizes that
			// ChangeViewRatio sets.
			this.AutoScaleMode = AutoScaleMode.None;
		}

		public virtual void ChangeViewRatio(int ratio)
		{
            sizeAdapt.ChangeViewRatio(ratio);
		}

		public virtual void InitSize()
		{
            sizeAdapt.InitSize();
            // Records the baseline in the size adapter first, then in the save adapter.
            saveAdapt.InitSize();
        }

		public virtual void ResetTopLeft(DAOContext con, string header)
		{
			saveAdapt.ResetTopLeft(con, header);
		}

		public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
		{
			saveAdapt.ResetTopLeftHeightWidth(con, header);
		}

		public virtual float TuneRatio
		{
			// The multiplier lives in the size adapter and scales the result after the percentage.
			get { return sizeAdapt.tuneratio; }
			set { sizeAdapt.tuneratio = value; }
		}
		public virtual string Ext { get; set; }
		public virtual int OrgHeight { get; set; }
		public virtual int OrgWidth { get; set; }
		public virtual float OrgFontsize { get; set; }
		public virtual int OrgTop { get; set; }
		public virtual int OrgLeft { get; set; }

		/// <summary>
		/// Height is set by building a new Size that keeps the current width.
		/// </summary>
		public virtual int pHeight { get { return this.Size.Height; } set { this.Size = new Size(this.Size.Width, value); } }
		public virtual int pWidth
		{
			get { return this.Size.Width; }
			set
			{
				try
				{
				// Width is set by building a new Size that keeps the current height.
				this.Size = new Size(value, this.Size.Height);
				}
				catch (System.Exception)
				{
					if (value <= 5)
					{
						this.Font = new Font("MS UI Gothic", 5, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
					else if (value >= 400)
					{
						this.Font = new Font("MS UI Gothic", 400, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
					else
					{
						this.Font = new Font("MS UI Gothic", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
				}
			}
		}
        public virtual float pFontSize
		{
			get{return this.Font.Size;}
			// This setter has no fallback, so if the Font constructor throws, the exception
			// reaches whoever called ChangeViewRatio. Sizes below 1 never arrive here, because the
			// size adapter replaces them with 9.
			set{ this.Font = new Font("MS UI Gothic", value, FontStyle.Regular, GraphicsUnit.Point, 128);}
		}
		public virtual int pTop { get { return this.Top; } set { this.Top = value; } }
		public virtual int pLeft { get { return this.Left; } set { this.Left = value; } }
		public virtual int InitTop { get; set; }
		public virtual int InitLeft { get; set; }
		public virtual int InitHeight { get; set; }
		public virtual int InitWidth { get; set; }

		public virtual void SaveData(DAOContext con, string header)
		{
			// The save and load calls pass the connection and header unchanged to the form save
			// adapter.
			saveAdapt.Save(con, header);
		}

		public virtual void LoadData(DAOContext con, string header)
		{
			saveAdapt.Load(con, header);
		}
        #region IControlResizable メンバ
        /// <summary>
        /// The explicit interface members forward to the Form's Top, Left, Height and Width.
        /// </summary>
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }
        #endregion
        #region IControlResizable メンバ
        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }
        #endregion

        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
