/*
 * Defines four request bodies that ServerApi serializes with Newtonsoft.Json and posts to the
 * server. Each class keeps its values in public fields, and the JsonProperty attributes on those
 * fields fix the JSON keys. Each constructor only copies its arguments into the fields. Every body
 * carries UserId and SessionKey under the same two keys, so those attribute strings must stay
 * identical across the classes.
 */
using BravaTia.DuongHinhhoc;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.Api
{
    /// <summary>
    /// Body for ServerApi.RequestPanelInfo: the two credentials plus two integers, sent unchanged.
    /// </summary>
    public class BasicRequest
    {
        /// <summary>
        /// Renaming a field does not change the JSON; only the attribute string decides which key
        /// the server reads.
        /// </summary>
        [JsonProperty("_90256521")]
        public string UserId;
        [JsonProperty("_34835501")]
        public string SessionKey;
        [JsonProperty("_49647893")]
        public int FirstValue;
        [JsonProperty("_57571648")]
        public int SecondValue;

        /// <summary>
        /// Arguments map one to one onto the fields in declaration order, with no validation; null
        /// strings are stored as given.
        /// </summary>
        public BasicRequest(string userId, string sessionKey,
            int firstValue, int secondValue)
        {
            UserId = userId;
            SessionKey = sessionKey;
            FirstValue = firstValue;
            SecondValue = secondValue;
        }
    }

    /// <summary>
    /// Body for ServerApi.RequestPointPanel. Its OffsetX and OffsetY keys match those in
    /// PanelGridRequest, but Rows, Columns and Origin use different keys, so the two classes cannot
    /// be merged without changing the payload.
    /// </summary>
    public class PanelPointRequest
    {
        [JsonProperty("_90256521")]
        public string UserId;
        [JsonProperty("_34835501")]
        public string SessionKey;
        [JsonProperty("_81604643")]
        public float PanelWidth;
        [JsonProperty("_99505658")]
        public float PanelHeight;
        [JsonProperty("_45802614")]
        public float OffsetX;
        [JsonProperty("_69107486")]
        public float OffsetY;
        [JsonProperty("_46997130")]
        public int Rows;
        [JsonProperty("_23328197")]
        public int Columns;
        [JsonProperty("_66559054")]
        public PointF Origin;

        /// <summary>
        /// pwk and phk are stored in PanelWidth and PanelHeight, and pp1 in Origin.
        /// RequestPointPanel passes its arguments positionally in this same order.
        /// </summary>
        public PanelPointRequest(string userId, string sessionKey,
            float pwk, float phk, float offsetX, float offsetY,
            int rows, int columns, PointF pp1)
        {
            UserId = userId;
            SessionKey = sessionKey;
            PanelWidth = pwk;
            PanelHeight = phk;

            OffsetX = offsetX;
            OffsetY = offsetY;

            Rows = rows;
            Columns = columns;
            Origin = pp1;
        }
    }

    /// <summary>
    /// Body for ServerApi.RequestGridPanel. It adds Count and a grid size to the offsets, the row
    /// and column counts and the origin.
    /// </summary>
    public class PanelGridRequest
    {
        [JsonProperty("_90256521")]
        public string UserId;
        [JsonProperty("_34835501")]
        public string SessionKey;
        [JsonProperty("_70432867")]
        public int Count;
        [JsonProperty("_19118856")]
        public float GridWidth;
        [JsonProperty("_16963019")]
        public float GridHeight;
        [JsonProperty("_45802614")]
        public float OffsetX;
        [JsonProperty("_69107486")]
        public float OffsetY;
        [JsonProperty("_65626268")]
        public int Rows;
        [JsonProperty("_33538653")]
        public int Columns;
        [JsonProperty("_63703628")]
        public PointF Origin;

        /// <summary>
        /// pwgc and pHgc are stored in GridWidth and GridHeight.
        /// </summary>
        public PanelGridRequest(string userId, string sessionKey, int count,
            float pwgc, float pHgc, float offsetX, float offsetY,
            int rows, int columns, PointF origin)
        {
            UserId = userId;
            SessionKey = sessionKey;
            Count = count;

            GridWidth = pwgc;
            GridHeight = pHgc;

            OffsetX = offsetX;
            OffsetY = offsetY;

            Rows = rows;
            Columns = columns;
            Origin = origin;
        }
    }

    /// <summary>
    /// Body for both cut-list calls in ServerApi. Lengths holds entries built by
    /// ModelConverter.ToIdWeightList, and the server's reply refers back to their position ids.
    /// </summary>
    public class CutListRequest
    {
        [JsonProperty("_90256521")]
        public string UserId;
        [JsonProperty("_34835501")]
        public string SessionKey;
        [JsonProperty("_39306572")]
        public List<IdWeight> Lengths;
        [JsonProperty("_46399872")]
        public int Quantity;
        [JsonProperty("_91217841")]
        public float Margin;

        public CutListRequest(string userId, string sessionKey, List<IdWeight> lengths,
            int quantity, float margin)
        {
            UserId = userId;
            SessionKey = sessionKey;
            Lengths = lengths;
            Quantity = quantity;
            Margin = margin;
        }
    }
}
