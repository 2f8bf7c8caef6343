/*
 * Models a leaf layout that the grid both expands and edits through LeafLayoutEditor. Setting
 * EqualLeaves to false makes LeftLeafWidth editable, and setting it to true locks it again, by
 * flipping the ReadOnlyAttribute on that property's descriptor. RefreshProperties.All makes the
 * grid re-read the attributes so the change shows at once.
 */
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
    [Editor(typeof(LeafLayoutEditor), typeof(UITypeEditor))]
    public class LeafLayout
    {
		/// <summary>
		/// This is a public field, so the grid gives it no row of its own. ToString shows it on the
		/// collapsed row, and LeafLayoutEditor reads it to preselect a door.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
        public int leafCount;

        public override string ToString()
        {
            return leafCount.ToString();
        }

        private bool equalLeaves;
        [Description("Chọn cánh cửa bằng nhau (true), lệch cánh (false)")]
        [Browsable(true)]
        [ReadOnly(false)]
        [DisplayName(" Cánh bằng nhau")]
        [RefreshProperties(RefreshProperties.All)]
        public bool EqualLeaves
        {
            get { return equalLeaves; }
            set
            {
                equalLeaves = value;

                if (!equalLeaves) EnableDisableProperty("LeftLeafWidth", true);
                    else EnableDisableProperty("LeftLeafWidth", false);
            }
        }

        private float leftLeafWidth;
        [Description("Chọn chiều rộng cánh trái")]
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName(" Rộng cánh trái")]
        public float LeftLeafWidth
        {
            get { return leftLeafWidth; }
            set { leftLeafWidth = value; }
        }

        private void EnableDisableProperty(string propertyName, bool enabled)
        {
            // The attribute comes from the type's descriptor, so the flag changes for
            // LeftLeafWidth on every LeafLayout, not only this instance. For example, enabled true
            // stores isReadOnly false.
            ReadOnlyAttribute attribute = (ReadOnlyAttribute)TypeDescriptor.GetProperties(GetType())[propertyName].Attributes[typeof(ReadOnlyAttribute)];
            // Mono names that field <IsReadOnly>k__BackingField.
            (attribute.GetType().GetField("isReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)).SetValue(attribute, !enabled);
        }
    }
}
