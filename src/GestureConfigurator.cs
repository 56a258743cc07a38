/*
 * Lists the gestures of an NVDAGestureRelation in a details list, one row per gesture, with the
 * pressed device keys marked. The designer code builds the form and the list. Form_Load then
 * replaces the columns, decodes each entry's key string into a DeviceKeyCollection, fills one cell
 * per key and applies the language texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    public class GestureConfigurator : Form
    {
        protected NVDAGestureRelation _nvdaGestureRelation;

        private ListView lvwGestures;
        private ColumnHeader colGesture;
        private ColumnHeader colKeys;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A null relation is allowed and leaves the list empty.
        /// </summary>
        public GestureConfigurator(NVDAGestureRelation nvdaGestureRelation)
        {
            _nvdaGestureRelation = nvdaGestureRelation;
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            ListView.ColumnHeaderCollection ch = lvwGestures.Columns;
            // Removes the two designer columns so the fourteen added below are the only ones;
            // sub-items must be added in the same order.
            ch.Clear();
            ch.Add("Gesture", 150);
            ch.Add("Keys", 200);
            ch.Add("LThumb", 60, HorizontalAlignment.Center);
            ch.Add("LSpace", 60, HorizontalAlignment.Center);
            ch.Add("RSpace", 60, HorizontalAlignment.Center);
            ch.Add("RThumb", 60, HorizontalAlignment.Center);
            // The numbered key columns run 7, 3, 2, 1, 4, 5, 6, 8, and the BK sub-items below
            // follow that order.
            ch.Add("7", 20, HorizontalAlignment.Center);
            ch.Add("3", 20, HorizontalAlignment.Center);
            ch.Add("2", 20, HorizontalAlignment.Center);
            ch.Add("1", 20, HorizontalAlignment.Center);
            ch.Add("4", 20, HorizontalAlignment.Center);
            ch.Add("5", 20, HorizontalAlignment.Center);
            ch.Add("6", 20, HorizontalAlignment.Center);
            ch.Add("8", 20, HorizontalAlignment.Center);

            ListView.ListViewItemCollection lvic = lvwGestures.Items;
            lvic.Clear();

            if (_nvdaGestureRelation != null)
            {
                NVDAGesture gesture;
                DeviceKeyCollection dkc;
                ListViewItem item;
                foreach (DictionaryEntry de in _nvdaGestureRelation.GetList())
                {
                    gesture = (NVDAGesture)de.Value;
                    // Entry keys are strings decoded back into a key set, and entry values are the
                    // gestures; any other key or value type makes these casts throw.
                    dkc = DeviceKeyCollection.FromHash((string)de.Key);

                    item = new ListViewItem();
                    item.Text = gesture.Name;
                    item.SubItems.Add(dkc.ToString());
                    item.SubItems.Add(BoolToX(dkc.LT.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.LSpace.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.RSpace.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.RT.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK7.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK3.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK2.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK1.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK4.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK5.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK6.IsPressed));
                    item.SubItems.Add(BoolToX(dkc.BK8.IsPressed));

                    // The list sorts ascending by item text, so rows appear ordered by gesture
                    // name rather than in the order GetList returns them.
                    lvic.Add(item);
                }
            }

            Language.InitControl(this, "NVDA Gesten");
            Language.ChangeControls();
        }


        private string BoolToX(bool value)
        {
            if (value) return "X";
            // Null leaves the cell blank for a key that is not pressed.
            return null;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwGestures = new System.Windows.Forms.ListView();
            this.colGesture = new System.Windows.Forms.ColumnHeader();
            this.colKeys = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvwGestures
            // 
            this.lvwGestures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwGestures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGesture,
            this.colKeys});
            this.lvwGestures.FullRowSelect = true;
            this.lvwGestures.Location = new System.Drawing.Point(12, 12);
            this.lvwGestures.MultiSelect = false;
            this.lvwGestures.Name = "lvwGestures";
            this.lvwGestures.Size = new System.Drawing.Size(1159, 577);
            this.lvwGestures.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwGestures.TabIndex = 0;
            this.lvwGestures.UseCompatibleStateImageBehavior = false;
            this.lvwGestures.View = System.Windows.Forms.View.Details;
            // 
            // colGesture
            // 
            this.colGesture.Text = "Gesture";
            this.colGesture.Width = 100;
            // 
            // colKeys
            // 
            this.colKeys.Text = "Keys";
            this.colKeys.Width = 100;
            // 
            // GestureConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1183, 601);
            this.Controls.Add(this.lvwGestures);
            this.Name = "GestureConfigurator";
            this.ShowIcon = false;
            this.Text = "Gesture Configurator";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
