/*
 * Lets a property grid expand a list value into one editable child row per element.
 * ListItemsConverter.GetProperties creates one ListItemPropertyDescriptor per index. Every
 * descriptor holds the same list reference and reads or writes its element in place. The collapsed
 * parent row shows empty text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace BravaTia.AthongsoPgrid
{
    public class ListItemPropertyDescriptor : PropertyDescriptor
    {

        private IList _list;
        private readonly int _index;

        public ListItemPropertyDescriptor(IList list, int idx)
            : base(GetDisplayName(list, idx), null)
        {
            _list = list;
            _index = idx;
        }

        /// <summary>
        /// Labels are one-based, so index 0 is shown as "T3.1" and index 2 as "T3.3".
        /// </summary>
        private static string GetDisplayName(IList list, int index)
        {
            int number = index + 1;
            return "T3." + number.ToString();
        }

        public override bool CanResetValue(object component) { return true; }

        public override Type ComponentType { get { return _list.GetType(); } }

        public override object GetValue(object component) { return _list[_index]; }

        public override bool IsReadOnly { get { return false; } }

        /// <summary>
        /// Uses the zero-based index in invariant culture, so names stay distinct and
        /// culture-independent, such as "0" and "1".
        /// </summary>
        public override string Name { get { return _index.ToString(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Takes the runtime type of the element stored right now, so it can change after SetValue
        /// replaces the element.
        /// </summary>
        public override Type PropertyType { get { return _list[_index].GetType(); } }

        public override void ResetValue(object component) { }

        public override bool ShouldSerializeValue(object component) { return true; }

        /// <summary>
        /// Strings are wrapped in a new ProfileName and ProfileName values are stored as given. A
        /// value of any other type is silently ignored.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            var t = value.GetType();

            if (t == typeof(string)) { _list[_index] = new ProfileName((string)value); }
            if (t == typeof(ProfileName)) { _list[_index] = value; }
        }

    }


    public class ListItemsConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // The collapsed row text is always empty whatever the list holds.
            return "";
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] attributes)
        {
            var list = value as IList;
            // A null or empty list falls back to the base expandable properties instead of an
            // empty collection.
            if (list == null || list.Count == 0) { return base.GetProperties(context, value, attributes); }

            var descriptors = new PropertyDescriptorCollection(null);

            for (var i = 0; i < list.Count; i++)
            {
                descriptors.Add(new ListItemPropertyDescriptor(list, i));
            }

            return descriptors;
        }
    }
}
