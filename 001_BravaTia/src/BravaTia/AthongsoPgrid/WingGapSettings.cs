/*
 * Holds a frame-foot flag and a foot gap, shown as one expandable property-grid row. Setting the
 * flag switches whether the gap row can be edited. It does this by rewriting the ReadOnlyAttribute
 * that TypeDescriptor returns for the gap property. The collapsed row shows both values joined by
 * " , ".
 */
using System.ComponentModel;
using System.Globalization;

namespace BravaTia.AthongsoPgrid
{

    [TypeConverter(typeof(WingGapSettingsConverter))]
    public class WingGapSettings
    {

        private bool _hasFoot;
        [Browsable(true), Description("Chân khung bao"), DisplayName("  Chân khung bao")]
        public bool Bchan_
        {
            get { return _hasFoot; }
            set
            {
                _hasFoot = value;
                // Passing true makes Hochan_ editable and passing false makes it read-only, since
                // EnableDisableProperty stores the negation of its flag.
                if (_hasFoot) { EnableDisableProperty("Hochan_", true); }
                else { EnableDisableProperty("Hochan_", false); }
            }
        }

        private float _footGap;
        /// <summary>
        /// Starts read-only, and stays that way until Bchan_ is set to true.
        /// </summary>
        [DisplayName("  Hở chân"), Description("Chọn khoảng hở chân cánh")]
        [ReadOnly(true)]
        public float Hochan_
        {
            get { return _footGap; }
            set { _footGap = value; }
        }





        public void EnableDisableProperty(string PropertyName, bool IsReadOnly)
        {
            // Fetches the attribute through the type rather than the instance, and throws if the
            // named property has no ReadOnlyAttribute.
            var descriptor = (ReadOnlyAttribute)System.ComponentModel.TypeDescriptor.GetProperties(GetType())[PropertyName].Attributes[typeof(ReadOnlyAttribute)];

            // ReadOnlyAttribute has no setter, so its private field is written by reflection; Mono
            // names that field <IsReadOnly>k__BackingField.
            (descriptor.GetType().GetField("isReadOnly", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
                ?? descriptor.GetType().GetField("<IsReadOnly>k__BackingField", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)).SetValue(descriptor, !IsReadOnly);
        }


    }




    public class WingGapSettingsConverter : ExpandableObjectConverter
    {

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
            var p = (WingGapSettings)value;

            // The float uses the current culture, so a true flag with a gap of 2.5 gives "True ,
            // 2.5", or "True , 2,5" under a comma-decimal culture.
            return p.Bchan_.ToString() + " , " + p.Hochan_.ToString();
        }
    }


}
