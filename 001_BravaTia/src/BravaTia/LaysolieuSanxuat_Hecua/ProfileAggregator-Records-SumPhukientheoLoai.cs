/*
 * Small mutable holders that pair a key with a value, or hold two component lists.
 * ProfileAggregator merges lists of them by summing the value for each key. The fields are public
 * and can be changed after construction.
 */
using System.Collections.Generic;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// The constructor stores the two list references it is given, so changes made through the
    /// caller's lists show up here.
    /// </summary>
    public class ListPair
    {
        public List<Component> Inputs;
        public List<Component> Outputs;
        public ListPair(List<Component> pkChinhcua, List<Component> pKhungbao)
        {
            Inputs = pkChinhcua;
            Outputs = pKhungbao;
        }
    }

    public class CodeAmountPair
    {
        public int Code;
        public float Amount;
        public CodeAmountPair(int pId, float pSoLuong)
        {
            Code = pId;
            Amount = pSoLuong;
        }
    }
    public class IdWeightPair
    {
        public int Id;
        public float Weight;
        public IdWeightPair(int pId, float pKl)
        {
            Id = pId;
            Weight = pKl;
        }
    }
    /// <summary>
    /// SumGlassGroupTotals fills Total with the summed area of all glass pieces in groups that
    /// share the same GroupId.
    /// </summary>
    public class GroupTotal
    {
        public int GroupId;
        public float Total;
        public GroupTotal(int pId, float pDientichkinh)
        {
            GroupId = pId;
            Total = pDientichkinh;
        }
    }
    /// <summary>
    /// Quantity is an int, unlike the float values in the other pairs, so summing these stays
    /// whole-numbered.
    /// </summary>
    public class IdQuantityPair
    {
        public int ItemId;
        public int Quantity;
        public IdQuantityPair(int pId, int pSoLuong)
        {
            ItemId = pId;
            Quantity = pSoLuong;
        }
    }
}
