/*
 * Models profile bars and the parts cut from them. Component rounds its dimensions to one decimal
 * place. PricedPart adds a name, weight, price and note. PartLine and PartQuantity multiply a
 * length by a count to get a total amount. CutLayout totals a bar's part lines and derives the
 * leftover length and a usage percentage, and SheetUsage pairs a layout with how many times it is
 * used.
 */
using System;
using System.Collections.Generic;
using BravaTia.eProfilevaPhoi;

namespace BravaTia
{
    namespace eProfilevaPhoi
    {
        public class CutLayout
        {
            public float TotalLength ;
            public float Kerf;
            public List<PartLine> Items;
            public float Remainder;
            public float WastePercent;

            public CutLayout()
            {
            }

            /// <summary>
            /// Remainder is the stock length minus part lengths and one kerf per cut piece. For
            /// example, 6000 stock, kerf 5, parts totalling 5500 over 4 pieces: Remainder = 480.
            /// WastePercent = (6000 − 480) / 6000 = 0.92, stored as 92.
            /// </summary>
            public CutLayout(float totalLength, float kerf, List<PartLine> pItems)
            {
             TotalLength= totalLength;
             Kerf= kerf;
             Items= pItems;
             float usedLength = 0;
               int cutCount = 0;
                foreach (PartLine line in pItems)
                {
                    usedLength = usedLength + line.Amount;
                    cutCount = cutCount + line.Count;
                }
                Remainder = totalLength - usedLength - cutCount * Kerf;
                // The percentage is taken from the unrounded remainder, before the rounding below.
                // A zero TotalLength gives a non-finite float here, not an exception.
                WastePercent =( TotalLength -Remainder)/ TotalLength;
                // Math.Round with default midpoint handling rounds halves to even, so 480.5
                // becomes 480.
                Remainder = (float)Math.Round(Remainder,0);
                WastePercent = (float)Math.Round(WastePercent*100, 2);
            }
        }
        

        public class SheetUsage
    {
        public CutLayout Layout;
        public int Count;

        public SheetUsage(CutLayout layout,int count)
        {
            Layout = layout;
            Count = count;
        }
    }

    public class PricedPart : Component
{
    public string Name;

    public float Weight;

    public string Note;

    public float UnitPrice;
        public PricedPart(float length, float width, float thickness, Fit pKieuthanh, string description, int code, 
        string name , float weight, float pDongia,string note) : base(

        length,
         width,
          thickness,
          pKieuthanh,
          description,
          code                                                                                     )
    {
            
        Name = name;
        Weight = weight;
        Note = note;
        UnitPrice = pDongia;
    }
}

public class PartLine
{
    public PricedPart Part;
    public int Count;
    public float Amount;
    public PartLine(PricedPart pPart, int count) {
        Part =  pPart;
        Count = count ;
        // Part.Length has already been rounded to one decimal by Component, so Amount reflects the
        // rounded length.
        Amount = Part.Length* Count;
    }
}

public class PartQuantity
{
    public Component Component; 
    public int Count;
    public float Amount;
        public PartQuantity()
        {
        }
        public PartQuantity(Component component, int count)
        {
            Component = component;
            Count = count;
            // Component must be non-null here, because its Length is read straight away.
            Amount = Component.Length * Count;
        }
    }

public class Component
{
    public float Length; 
    public float Width;
    public float Thickness;
    public Fit ProfileType;
    public int Code;
    public string Description = "";
    public Component(float length, float width, float thickness, Fit pKieuthanh,
       string description, int code)
    {
        // Rounding happens once at construction. Code that assigns these public fields later can
        // store more precise values.
        Length = (float)Math.Round(length, 1);
        Width = (float)Math.Round(width, 1);
        Thickness = (float)Math.Round(thickness, 1);
        ProfileType = pKieuthanh;
        Description = description;
        Code = code;
    }
    }
    }
}
