/*
 * Supplies drop-down choices to property-grid rows. Most converters here read the list from the
 * object being edited, context.Instance, when it is of the expected owner type. Otherwise they
 * defer to the base TypeConverter, which offers no list. FixedChoiceValuesConverter instead builds
 * two fixed ProfileName choices on every call. None of them overrides GetStandardValuesExclusive,
 * so it keeps the default of false and typed values outside the list are not blocked.
 */
using System.Collections.Generic;
using BravaTia.Sql_Bll;
using System.ComponentModel;


namespace BravaTia.AthongsoPgrid
{
    public class DirectionValuesConverter2 : TypeConverter
    {

        /// <summary>
        /// Returning true is what makes the grid show a drop-down for the property.
        /// </summary>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        { return true; }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Relies on a non-null context. The instance is the DoorSettings object that owns the
            // edited property, so the choices follow that object's current list.
            var instance = context.Instance as DoorSettings;
            if (instance != null) { return new System.ComponentModel.TypeConverter.StandardValuesCollection(instance.lst_HuongKhoachot); }
            return base.GetStandardValues(context);
        }

    }

    public class CurveTypeValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        { return true; }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Applies only to properties on DoorLeaf; on any other owner type the row gets no
            // choices.
            var instance = context.Instance as DoorLeaf;
            if (instance != null) { return new System.ComponentModel.TypeConverter.StandardValuesCollection(instance.lst_KieuCuves); }
            return base.GetStandardValues(context);
        }

    }

    public class JoinTypeValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        { return true; }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Shares its owner type with DirectionValuesConverter2 but exposes a different list
            // from it.
            var instance = context.Instance as DoorSettings;
            if (instance != null) { return new System.ComponentModel.TypeConverter.StandardValuesCollection(instance.lst_KieughepCc); }
            return base.GetStandardValues(context);
        }

    }


    public class FixedChoiceValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        { return true; }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Both choices come from TextValues constants and are rebuilt as new objects on every
            // call, so they do not depend on the edited object.
            ProfileName lst_Hang = new ProfileName(TextValues.TextValueA);
            ProfileName lst_Nang = new ProfileName(TextValues.TextValueB);

            var lst = new List<ProfileName>() { lst_Hang, lst_Nang };
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(lst);
        }

    }



    public class OpeningValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Reads lst_somatcua from MouldingFootSettings. AltOpeningValuesConverter reads a
            // field of the same name from MouldingSettings.
            var instance = context.Instance as MouldingFootSettings;
            if (instance != null) { return new StandardValuesCollection(instance.lst_somatcua); }
            return base.GetStandardValues(context);
        }

    }


    public class AltOpeningValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        { return true; }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Matches only MouldingSettings, so the same field name on another type is not picked
            // up here.
            var instance = context.Instance as MouldingSettings;
            if (instance != null) { return new StandardValuesCollection(instance.lst_somatcua); }
            return base.GetStandardValues(context);
        }

    }


    public class AltJoinTypeValuesConverter : TypeConverter
    {

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        { return true; }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Reads the JoinTypes list from the FrameSettings that owns the property.
            var instance = context.Instance as FrameSettings;
            if (instance != null) { return new System.ComponentModel.TypeConverter.StandardValuesCollection(instance.JoinTypes); }
            return base.GetStandardValues(context);
        }

    }


    /// <summary>
    /// Adds no behaviour, so a property marked with it acts as if it had a plain TypeConverter.
    /// </summary>
    public class DefaultTypeConverter : TypeConverter
    {


    }


}
