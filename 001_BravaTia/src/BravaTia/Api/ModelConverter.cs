/*
 * Converts between the server's shapes and the program's own types. Profiles become Component
 * objects. Priced parts become id/length pairs for upload, and the id groups the server returns
 * are mapped back to the original parts by position. ServerApi calls ToPanel, ToIdWeightList and
 * ToPartGroups around its requests; the other helpers convert whole lists or exchange two fields
 * in place.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using System.Collections.Generic;

namespace BravaTia.Api
{
    public class ModelConverter
    {
        /// <summary>
        /// Passes six profile values positionally to the Component constructor.
        /// ServerApi.CalculateComponent returns this result as is, without the exchange that
        /// ToComponentList applies.
        /// </summary>
        public static Component ToPanel(ProfileItem profile)
        {
            return new Component(profile.Weight
                                      , profile.Depth
                                      , profile.Thickness
                                      , profile.Spec
                                      , profile.Name
                                      , profile.Code);
        }

        public static List<Component> ToComponentList(List<ProfileItem> profiles)
        {
            List<Component> components = new List<Component>();
            foreach (ProfileItem profile in profiles)
            {
                Component component = ToPanel(profile);
                components.Add(component);
            }

            // After conversion, each component's Width and Thickness values are exchanged, the
            // same in-place step that ReverseCutAngles performs.
            foreach (Component item in components)
            {
                float temp = 0;
                temp = item.Width;
                item.Width = item.Thickness;
                item.Thickness = temp;
            }

            return components;
        }

        public static List<IdWeight> ToIdWeightList(List<PricedPart> parts)
        {
            List<IdWeight> entries = new List<IdWeight>();
            // The id is the part's position in the list: parts [A, B, C] give ids 0, 1 and 2,
            // which ToPartGroups later uses as indexes.
            int i = 0;
            foreach (PricedPart item in parts)
            {
                IdWeight entry = new IdWeight(i, item.Length);
                entries.Add(entry);
                i++;
            }

            return entries;
        }

        /// <summary>
        /// Each id must be a valid index into parts, which is the same list passed to
        /// ToIdWeightList; an id outside 0..Count-1 makes the list indexer throw. Example: groups
        /// [[2,0],[1]] with parts [A,B,C] give [[C,A],[B]]. A repeated id puts the same part in
        /// more than one group.
        /// </summary>
        public static List<List<PricedPart>> ToPartGroups(List<List<IdWeight>> groups,
            List<PricedPart> parts)
        {
           

            List<List<PricedPart>> result = new List<List<PricedPart>>();
            foreach (List<IdWeight> group in groups)
            {
                List<PricedPart> groupParts = new List<PricedPart>();
                foreach (IdWeight entry in group)
                {
                    int index = entry.Id;
                    PricedPart part = parts[index];
                    groupParts.Add(part);
                }
                result.Add(groupParts);
            }

            return result;
        }

        /// <summary>
        /// Mutates the given components in place by exchanging Width and Thickness; calling it
        /// twice restores the original values.
        /// </summary>
        public static void ReverseCutAngles(List<Component> components)
        {
            foreach (Component item in components)
            {
                float temp = 0;
                temp = item.Width;
                item.Width = item.Thickness;
                item.Thickness = temp;
            }
        }

        public static List<LineSegment> ToSegmentList(List<LineEndpoints> lines)
        {
            List<LineSegment> segments = new List<LineSegment>();
            foreach (LineEndpoints item in lines)
            {
                LineSegment segment = new LineSegment(item.StartPoint , item.EndPoint);
                segments.Add(segment);
            }

            return segments;
        }
    }
}
