/*
 * Adds view-ratio scaling to a Button, together with saving and loading its layout through a
 * DAOContext. Scaling calls go to a ControlResizableAdapter and persistence calls go to a
 * SizeSavableAdapter, both bound to this button. The adapters read and write the button through
 * its p* properties. Call InitSize before ChangeViewRatio, because scaling is computed from the
 * Org* values that InitSize records.
 */
using System.Windows.Forms;
using System.Drawing;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
	public class SizeChangableButton : Button, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable
	{
		ControlResizableAdapter sizeAdapt;
		SizeSavableAdapter saveAdapt;

		public SizeChangableButton()
		{
			// Both adapters hold this instance and work only through its interface members.
			sizeAdapt = new ControlResizableAdapter(this);
			saveAdapt = new SizeSavableAdapter(this);
			Ext = "Button";
		}

		public virtual void ChangeViewRatio(int ratio)
		{
			sizeAdapt.ChangeViewRatio(ratio);
		}

		public virtual void InitSize()
		{
			// Captures the current layout in both adapters, giving the baseline that later scaling
			// works from.
			sizeAdapt.InitSize();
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

		/// <summary>
		/// Stored in the size adapter and multiplied in by ChangeViewRatio after the ratio
		/// percentage.
		/// </summary>
		public virtual float TuneRatio
		{
			get { return sizeAdapt.tuneratio; }
			set { sizeAdapt.tuneratio = value; }
		}
		public virtual string Ext { get; set; }
		public virtual int OrgHeight { get; set; }
		public virtual int OrgWidth { get; set; }
		public virtual float OrgFontsize { get; set; }
		public virtual int OrgTop { get; set; }
		public virtual int OrgLeft { get; set; }
		
		public virtual int pHeight { get { return this.Height; } set { this.Height = value; } }
		public virtual int pWidth { get { return this.Width; } set { this.Width = value; } }
        public virtual float pFontSize
        {
            get
            {
                return this.Font.Size;
            }
            set
            {
				try
				{
				// The font is rebuilt at the requested size with a fixed face, style, point unit
				// and character set.
				this.Font = new Font("MS UI Gothic", value, FontStyle.Regular, GraphicsUnit.Point, 128);
				}
				catch(System.Exception)
				{
					// If the Font constructor rejects the size, a fallback is used: 5 or less
					// becomes 5, 400 or more becomes 400, and anything else becomes 10.5. For
					// example, a request of 0 ends up as 5.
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
		public virtual int pTop { get { return this.Top; } set { this.Top = value; } }
		public virtual int pLeft { get { return this.Left; } set { this.Left = value; } }
		public virtual int InitTop { get; set; }
		public virtual int InitLeft { get; set; }
		public virtual int InitHeight { get; set; }
		public virtual int InitWidth { get; set; }

        public virtual void SaveData(DAOContext con, string header)
        {
            saveAdapt.Save(con, header);
        }

        public virtual void LoadData(DAOContext con, string header)
        {
            saveAdapt.Load(con, header);
        }
        #region IControlResizable メンバ
        /// <summary>
        /// The explicit IControlResizable members map straight onto the Control's own Top, Left,
        /// Height and Width.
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
