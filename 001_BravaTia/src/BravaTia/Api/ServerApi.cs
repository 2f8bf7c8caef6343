/*
 * Wraps each call to the remote service in a static method that follows one pattern. It builds a
 * RestSharp client for serverUrl + "/" + endpoint + ".php", serializes a request body with
 * Newtonsoft.Json, adds it as a POST parameter named after the endpoint and executes
 * synchronously. It then unwraps a KeyValueItem envelope whose Value is itself a JSON string,
 * deserialized into the result type. Failures fall into three cases, each reported in a dialog: an
 * unsuccessful response, an envelope that deserializes to null, and a null Value. The methods
 * differ mainly in what they return on failure (null, an empty list, a fallback object or a
 * sentinel) and whether they end the process.
 */
using BravaTia.eProfilevaPhoi;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.Api
{
    public class ServerApi
    {
        /// <summary>
        /// Posts a BasicRequest and returns the decoded PointSizeInfo. On any of the three failure
        /// cases it shows a dialog and returns null, so callers must check for null.
        /// </summary>
        public static PointSizeInfo RequestPanelInfo(string userId, string sessionKey, int firstValue, int secondValue, string serverUrl)
        {
            string endpoint = "_420923626";
            // The endpoint string is used twice: as the script name in the URL, and as the name of
            // the parameter that carries the JSON.
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            // With POST, a plain AddParameter call sends the JSON as a form field in the request
            // body.
            var request = new RestRequest(Method.POST);
            var payload = new BasicRequest(userId, sessionKey, firstValue, secondValue);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            // Execute is synchronous and blocks until the server answers or the request fails.
            IRestResponse response = client.Execute(request);

            // IsSuccessful is false both for transport errors and for non-2xx status codes; both
            // go to the last else branch.
            if (response.IsSuccessful)
            {
                // The reply is encoded twice: the body is an envelope whose Value holds another
                // JSON string, so there are two deserializations.
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    // A null Value is reported through errorMsgg here, while the other two failure
                    // cases use errorServer.
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<PointSizeInfo>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorMsgg(endpoint + " dataServer Null");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Same flow as RequestPanelInfo but with a PanelPointRequest body. The arguments are
        /// forwarded positionally, so pwK, phK, the offsets, rows, columns and pp1 must stay in the
        /// constructor's order.
        /// </summary>
        public static SizeMeasure RequestPointPanel(string userId, string sessionKey, float pwK, float phK,
            float offsetX, float offsetY, int rows, int columns, PointF pp1, string serverUrl)
        {
            string endpoint = "_532641386";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new PanelPointRequest(userId, sessionKey, pwK, phK, offsetX, offsetY, rows, columns, pp1);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<SizeMeasure>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorMsgg(endpoint + " dataServer Null");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Same flow with a PanelGridRequest body. Here all three failure dialogs go through
        /// errorServer, and the method returns null.
        /// </summary>
        public static SizeMeasure RequestGridPanel(string userId, string sessionKey, int count,
            float gridWidth, float gridHeight,
            float offsetX, float offsetY, int rows, int columns,
            PointF origin, string serverUrl)
        {
            string endpoint = "_484575396";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new PanelGridRequest(userId, sessionKey, count, gridWidth, gridHeight,
                offsetX, offsetY, rows, columns, origin);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<SizeMeasure>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Sends the part lengths with their position ids and receives groups of ids. These are
        /// mapped back onto the same parts instance, so each returned group holds items from that
        /// list in the order the server listed the ids.
        /// </summary>
        public static List<List<PricedPart>> CutListByQuantity(string userId, string sessionKey,
            List<PricedPart> parts, int quantity, float margin, string serverUrl)
        {
            string endpoint = "_821037328";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            // Ids are positions in parts; for example, three parts give ids 0, 1 and 2.
            var lengths = ModelConverter.ToIdWeightList(parts);
            var payload = new CutListRequest(userId, sessionKey,
                lengths, quantity, margin);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        // If the server returns an id outside the range of parts, ToPartGroups
                        // throws instead of this method returning null.
                        return ModelConverter.ToPartGroups(
                            JsonConvert.DeserializeObject<List<List<IdWeight>>>(result.Value), parts);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + "Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + "Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Identical to CutListByQuantity except for the endpoint. quantity and margin travel in
        /// the same CutListRequest fields, and the reply is mapped back to parts the same way.
        /// </summary>
        public static List<List<PricedPart>> CutListOptimized(string userId,
            string sessionKey, List<PricedPart> parts, int quantity, float margin,
            string serverUrl)
        {
            string endpoint = "_388443416";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var lengths = ModelConverter.ToIdWeightList(parts);
            var payload = new CutListRequest(userId, sessionKey,
                lengths, quantity, margin);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return ModelConverter.ToPartGroups(
                            JsonConvert.DeserializeObject<List<List<IdWeight>>>(result.Value), parts);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + "Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + "Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Packs twelve points, a shape type, three floats and a SashMotion into a DoorProfile
        /// body. Returns the server's point array, or null on failure.
        /// </summary>
        public static PointF[] RequestPolygonPoints(string userId, string sessionKey,
            PointF pp1, PointF pp2, PointF pp3, PointF pp4, PointF pp5, PointF pp6,
            PointF pp7, PointF pp8, PointF pp9, PointF pp10, PointF pp11,
            PointF pp12, int shapeType, float pa, float pb, float pR,
            SashMotion motion, string serverUrl)
        {
            string endpoint = "_366885054";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new DoorProfile(userId, sessionKey, pp1, pp2, pp3,
                pp4, pp5, pp6, pp7, pp8, pp9, pp10, pp11, pp12,
                shapeType, pa, pb, pR, motion);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);
            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<PointF[]>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + "Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + "Null2 ! ");
            }
            return null;
        }

        /// <summary>
        /// Failure never yields null here. After the dialog, the process ends if ViewFlags.FlagA is
        /// true; otherwise a zero-size DoorDesign is built and returned.
        /// </summary>
        public static DoorDesign RequestFrameLayout(string userId, string sessionKey,
            int firstCount, int secondCount, string name,
            System.Drawing.PointF ppK1, System.Drawing.PointF ppK2, System.Drawing.PointF ppK3, System.Drawing.PointF ppK4,
            float value1, float value2, float value3, float value4, bool flag1,
            float value5, float value6, float value7, bool flag2, float value8, string serverUrl)
        {
            string endpoint = "_357271856";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new HardwarePart(userId, sessionKey,
                firstCount, secondCount, name,
                 ppK1, ppK2, ppK3, ppK4,
                 value1, value2, value3, value4, flag1,
                 value5, value6, value7, flag2, value8);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<DoorDesign>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null. Chương trình phải tạm dừng !");

                        // Application.Exit asks the forms to close, and Environment.Exit(0) then
                        // ends the process, so no code after this branch runs.
                        if (ViewFlags.FlagA)
                        {
                            Application.Exit();
                            System.Environment.Exit(0);
                        }
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1. Chương trình phải tạm dừng !");

                    if (ViewFlags.FlagA)
                    {
                        Application.Exit();
                        System.Environment.Exit(0);
                    }
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2. Chương trình phải tạm dừng !");
                if (ViewFlags.FlagA)
                {
                    Application.Exit();
                    System.Environment.Exit(0);
                }
            }

            // Reached only on failure while ViewFlags.FlagA is false. Every corner is at
            // ModelState.OriginPoint and width and height are 0, so callers get an empty design
            // instead of null.
            DoorDesign fallback = new DoorDesign()
            {
                TopLeft = ModelState.OriginPoint,
                TopRight = ModelState.OriginPoint,
                BottomLeft = ModelState.OriginPoint,
                BottomRight = ModelState.OriginPoint,
                Width = 0,
                Height = 0,
            };

            var emptyQuad = new QuadPoints();
            emptyQuad.TopLeft = ModelState.OriginPoint;
            emptyQuad.TopRight = ModelState.OriginPoint;
            emptyQuad.BottomLeft = ModelState.OriginPoint;
            emptyQuad.BottomRight = ModelState.OriginPoint;

            // The same emptyQuad, with all corners at the origin point, is assigned to all four
            // sides.
            fallback.Top = emptyQuad;
            fallback.Bottom = emptyQuad;
            fallback.Left = emptyQuad;
            fallback.Right = emptyQuad;

            // Every edge is marked SashMotion.eNull with no presence, zero count and not fixed.
            // Distances is set to an empty list rather than null, so callers can iterate it
            // without a null check.
            fallback.TopEdge = SashMotion.eNull;
            fallback.BottomEdge = SashMotion.eNull;
            fallback.LeftEdge = SashMotion.eNull;
            fallback.RightEdge = SashMotion.eNull;

            fallback.HasTop = false;
            fallback.HasBottom = false;
            fallback.HasLeft = false;
            fallback.HasRight = false;

            fallback.TopCount = 0;
            fallback.BottomCount = 0;
            fallback.LeftCount = 0;
            fallback.RightCount = 0;

            fallback.IsTopFixed = false;
            fallback.IsBottomFixed = false;
            fallback.IsLeftFixed = false;
            fallback.IsRightFixed = false;

            fallback.Distances = new List<float>();

            return fallback;
        }

        /// <summary>
        /// Posts an ItemRecord built from the credentials and a name, and returns the decoded
        /// StatusInfo or null.
        /// </summary>
        public static StatusInfo FetchNamedRecord(string userId, string sessionKey,
            string name, string serverUrl)
        {
            string endpoint = "_184234291";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new ItemRecord(userId, sessionKey, name);

            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<StatusInfo>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null !");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 !");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 !");
            }

            return null;
        }

        /// <summary>
        /// Each failure branch ends the process through Environment.Exit, so a caller that gets
        /// control back always holds the deserialized list.
        /// </summary>
        public static List<Dimension> FetchRecordList(string userId, string sessionKey,
            int recordType, float width, float height, int count, string serverUrl)
        {
            string endpoint = "_955622100";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new DimensionRecord(userId, sessionKey,
                recordType, width, height, count);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<List<Dimension>>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null !");
                        Application.Exit();
                        System.Environment.Exit(0);
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 !");
                    Application.Exit();
                    System.Environment.Exit(0);
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 !");
                Application.Exit();
                System.Environment.Exit(0);
            }

            return null;
        }

        /// <summary>
        /// On failure it returns a new empty list instead of null. Callers can iterate the result
        /// directly, but cannot tell a failure from an empty reply.
        /// </summary>
        public static List<OpeningItem> FetchItemList(string userId, string sessionKey, List<WindowGeometry> geometries,
            string serverUrl)
        {
            string endpoint = "_407669812";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new ItemGroup(userId, sessionKey, geometries);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<List<OpeningItem>>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null !");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 !");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 !");
            }

            return new List<OpeningItem>();
        }

        #region  tinhHinhHocToiuuv2

        /// <summary>
        /// Sends four corner points, a code, a segment position, a length and a count in a
        /// PanelEdge body. The ProfileItem in the reply goes through ModelConverter.ToPanel only,
        /// so its Width and Thickness are not exchanged as they are in ToComponentList.
        /// </summary>
        public static Component CalculateComponent(string userId, string sessionKey,
            PointF pp1, PointF pp2, PointF pp3, PointF pp4,
            string code, SegmentPosition position, float length,
            int count, string serverUrl)
        {
            string endpoint = "_830650526";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new PanelEdge(userId, sessionKey,
                pp1, pp2, pp3, pp4, code, position, length, count);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return ModelConverter.ToPanel(JsonConvert.DeserializeObject<ProfileItem>(result.Value));
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            return null;
        }

        #endregion 

        /// <summary>
        /// Sends a single float in a WeightRecord body and returns the decoded DrainSettings, or
        /// null on failure.
        /// </summary>
        public static DrainSettings RequestValueRecord(string userId, string sessionKey, float value, string serverUrl)
        {
            string endpoint = "_680479973";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new WeightRecord(userId, sessionKey, value);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<DrainSettings>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            return null;
        }

        /// <summary>
        /// Sends two floats, a DataTable and a key in a MaterialSheet body, and returns the float
        /// the server computes.
        /// </summary>
        public static float CalculateTotal(string userId, string sessionKey,
            float pS, float pG, System.Data.DataTable table, string key, string serverUrl)
        {
            string endpoint = "_763358139";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new MaterialSheet(userId, sessionKey, pS, pG, table, key);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<float>(result.Value);
                    }
                    else
                    {
                        MessageDialogs.errorServer(endpoint + " Dataserver Null ! ");
                    }
                }
                else
                {
                    MessageDialogs.errorServer(endpoint + " Null1 ! ");
                }
            }
            else
            {
                MessageDialogs.errorServer(endpoint + " Null2 ! ");
            }

            // -1000 is the failure value because a float cannot be null; callers must test for
            // this number instead of null.
            return -1000;
        }

        /// <summary>
        /// Takes no user id or session key; only the key goes into a ServerConfig body. Failures
        /// are shown through SmallMsg.Msge instead of MessageDialogs, and null is returned.
        /// </summary>
        public static AuthRequest FetchProfile(string key, string serverUrl)
        {
            string endpoint = "_676839357";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new ServerConfig(key);

            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<AuthRequest>(result.Value);
                    }
                    else
                    {
                        SmallMsg.Msge.errorServer(endpoint + ", Dataserver Null !");
                    }
                }
                else
                {
                    SmallMsg.Msge.errorServer(endpoint + " Null1 !");
                }
            }
            else
            {
                SmallMsg.Msge.errorServer(endpoint + " Null2 !");
            }

            return null;
        }

        /// <summary>
        /// Sends a ConnectionInfo with the user id and code. Any failure shows a dialog and then
        /// calls Environment.Exit(0), ending the process without calling Application.Exit first.
        /// </summary>
        public static SyncRequest FetchUserRecord(string userId, string code, string serverUrl)
        {
            string endpoint = "_616828203";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = new ConnectionInfo(userId, code);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<SyncRequest>(result.Value);
                    }
                    else
                    {
                        SmallMsg.Msge.errorServer(endpoint + ", Dataserver Null ! ");
                        System.Environment.Exit(0);
                    }
                }
                else
                {
                    SmallMsg.Msge.errorServer(endpoint + " Null1 ! ");
                    System.Environment.Exit(0);
                }
            }
            else
            {
                SmallMsg.Msge.errorServer(endpoint + " Null2 ! ");
                System.Environment.Exit(0);
            }

            return null;
        }

        /// <summary>
        /// Takes only the server URL; the posted parameter carries no user or session data. Returns
        /// the decoded NamedItem, or null after a SmallMsg dialog.
        /// </summary>
        public static NamedItem FetchDefaultRecord(string serverUrl)
        {
            string endpoint = "_436509406";
            var client = new RestClient(serverUrl + "/" + endpoint + ".php");
            var request = new RestRequest(Method.POST);
            var payload = "";
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter(endpoint, json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        return JsonConvert.DeserializeObject<NamedItem>(result.Value);
                    }
                    else
                    {
                        SmallMsg.Msge.errorServer(endpoint + ", Dataserver Null !");
                    }
                }
                else
                {
                    SmallMsg.Msge.errorServer(endpoint + " Null1 !");
                }
            }
            else
            {
                SmallMsg.Msge.errorServer(endpoint + " Null2 !");
            }

            return null;
        }

        /// <summary>
        /// The URL comes from the LicenseStatusUrl app setting instead of a serverUrl argument. The
        /// JSON is sent in a parameter with the fixed name Tinhtrangbanquyen rather than an
        /// endpoint name.
        /// </summary>
        public static string CheckLicenseStatus(string userId, string code)
        {
            var client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["LicenseStatusUrl"]);
            var request = new RestRequest(Method.POST);
            var payload = new ConnectionInfo(userId, code);
            var json = JsonConvert.SerializeObject(payload);
            request.AddParameter("Tinhtrangbanquyen", json);

            IRestResponse response = client.Execute(request);

            if (response.IsSuccessful)
            {
                var result = JsonConvert.DeserializeObject<KeyValueItem>(response.Content);

                // On success, the Value string is decoded as a JSON string and returned.
                return JsonConvert.DeserializeObject<string>(result.Value);
            }
            else
            {
                // When the request fails, the method returns the fixed text below instead of null,
                // so callers compare the result against that text.
                MessageDialogs.errorMsgg("Kết nối với server bị lỗi !. Vui lòng kiểm tra lại internet");
                return "Khong co gi";
            }
        }
    }
}
