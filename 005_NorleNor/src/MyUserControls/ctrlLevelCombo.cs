/*
 * Bordered user control that pairs a caption label with a drop-down list and a level number fixed
 * when the control is built. Callers fill the list with AddItem, read the selected item's key
 * through Value, and subscribe to ChangeValueEvent, which fires on every change of the list's
 * selected index.
 */
using System;
using System.Windows.Forms;

using static CoreLib.Class.Utils;
using XPExplorerBar;

namespace NorleNor.MyUserControls {
    public partial class ctrlLevelCombo : UserControl {

        /// <summary>
        /// Left at -1 by the parameterless constructor; only the two-argument constructor sets it.
        /// </summary>
        private int levelNum = -1;
        public int LevelNum {
            get { return levelNum; }
        }

        public int Value {
            get {
                // Yields -1 while nothing is selected.
                if (comboBox.SelectedItem!=null)
                    return (int)((CmbItem)comboBox.SelectedItem).chiave;
                else
                    return -1;
            }
        }

        public ctrlLevelCombo() {
            InitializeComponent();
        }

        public ctrlLevelCombo(int levelNum, string levelLabel) {
            InitializeComponent();
            this.levelNum = levelNum;
            lblLevelName.Text = levelLabel;
        }

        public void AddItem(CmbItem cmbI, bool isSelected) {
            comboBox.Items.Add(cmbI);
            // Preselecting changes the list's selected index, so this can already raise
            // ChangeValueEvent.
            if (isSelected)
                comboBox.SelectedItem = cmbI;
        }

        #region Eventi

        public event EventHandler ChangeValueEvent;
        public delegate void EventChangeValueHandler(object sender, EventArgs e);

        protected virtual void OnChangeValueEvent(EventArgs e) {
            if (ChangeValueEvent != null)
                ChangeValueEvent(this, e);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            OnChangeValueEvent(e);
        }

        #endregion

}

}
