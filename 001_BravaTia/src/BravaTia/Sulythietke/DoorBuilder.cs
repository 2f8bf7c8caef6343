/*
 * Builds door drawings inside chosen panel elements of a door assembly and keeps ModelState in
 * step with the result. BuildDoor and CreateDoorForPanel look up a parameter set by set id and
 * system code and construct a DoorDrawing. For each sub-frame that drawing produced, they build a
 * DoorAssembly2 carrying one new DoorElement, store it in the matching corner slot, then attach
 * any grid cell from BuildDetailParts. Both finish by marking the host element
 * MullionStyle.Option1, pointing its Handle at the drawing and writing ModelState.ActiveTrim; the
 * link, orientation and rebuild methods later find that host by walking Leaves, Frames and Joints
 * and comparing against ActiveTrim or PanelPart, so those must already be set. DetachPanel and
 * DetachPairedPanel undo the link by clearing Handle and resetting the state to Option0.
 */
using BravaTia.Sulythietke;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;

namespace BravaTia.Sulythietke
{
	public class DoorBuilder
	{
		/// <summary>
		/// Replaces the glazing of selected with a new door drawing built from the parameter set
		/// for setId and systemCode. joint picks which transforms run on each corner assembly, and
		/// grade Option2 switches the door type to eCanhcuaT. Afterwards selected becomes
		/// ModelState.PanelPart and the drawing becomes ModelState.ActiveTrim, which
		/// RebuildDoorWithCorner, ApplyOrientation and LinkMatchingPanel depend on.
		/// </summary>
		public static void BuildDoor(DoorElement selected, int setId, bool isFixed, float frameWidth, bool isInOpening, float offset, Joint joint, Grade grade, int cutPattern, float spacing, string systemCode)
		{
			DoorElement createdElement = null;
			// Carried unchanged into every DoorElement created below, so the new elements keep the
			// host's profile code.
			int profileCode = selected.ProfileCode;
			float clearance = selected.Clearance;
			ThongsoTable.ParameterSet parameters = ThongsoTable.ProfileLookup.GetWindowSetDetails(setId, systemCode);
			// A nonzero cutPattern wins: cutPattern 3 gives shape code 3, while cutPattern 0 falls
			// back to parameters.FinishId. The chosen code goes to DoorDrawing and is cast to
			// CutPattern for every corner assembly.
			int shapeCode = cutPattern;
			if (shapeCode == 0)
			{
				shapeCode = parameters.FinishId;
			}
			// These are local copies, so the special case below can overwrite them without
			// touching the parameter set; the corner assembly constructors read these locals
			// rather than the parameters.
			float timeWeight1 = parameters.TimeWeight1;
			float timeWeight2 = parameters.TimeWeight2;
			float timeWeight3 = parameters.TimeWeight3;
			float timeWeight4 = parameters.TimeWeight4;
			float timeWeight5 = parameters.TimeWeight5;
			float timeWeight6 = parameters.TimeWeight6;
			float timeWeight7 = parameters.TimeWeight7;
			float timeWeight8 = parameters.TimeWeight8;
			float costWeight1 = parameters.CostWeight1;
			float costWeight2 = parameters.CostWeight2;
			float costWeight3 = parameters.CostWeight3;
			float costWeight4 = parameters.CostWeight4;
			float costWeight5 = parameters.CostWeight5;
			float costWeight6 = parameters.CostWeight6;
			float costWeight7 = parameters.CostWeight7;
			float costWeight8 = parameters.CostWeight8;
			string description = parameters.Description;
			string category = parameters.Category;
			string subcategory = parameters.Subcategory;
			string unit = parameters.Unit;
			string supplier = parameters.Supplier;
			string gradeText = parameters.Grade;
			string coating = parameters.Coating;
			string packaging = parameters.Packaging;
			// This applies only for the two listed system codes, and only when the caller passed
			// cutPattern 1 explicitly, because the test reads cutPattern, not shapeCode. It
			// collapses every time weight, cost weight and text field to its first value; for
			// example, time weights 2 to 8 all become timeWeight1 and supplier becomes
			// description.
			if (systemCode == "55XF" || systemCode == "55RC")
			{
				if (cutPattern == 1)
				{
					timeWeight8 = (timeWeight7 = (timeWeight6 = (timeWeight5 = (timeWeight4 = (timeWeight3 = (timeWeight2 = timeWeight1))))));
					float sharedCost = (costWeight8 = (costWeight7 = (costWeight6 = (costWeight5 = (costWeight4 = (costWeight3 = (costWeight2 = costWeight1)))))));
					string sharedText = (packaging = (coating = (gradeText = (supplier = (unit = (subcategory = (category = description)))))));
				}
			}
			// For systems whose code contains this text, the overhead rate comes from
			// ModelState.RotationX instead of the set. The value feeds only the DoorDrawing
			// constructor.
			float overheadRate = parameters.OverheadRate;
			if (systemCode.Contains("XepTruotEU"))
			{
				overheadRate = ModelState.RotationX;
			}
			DoorType doorType = DoorType.eCanhcuaN;
			if (grade == Grade.Option2)
			{
				doorType = DoorType.eCanhcuaT;
			}
			// DoorDrawing derives Frame, up to four sub-frames A to D, and their side types, flags
			// and indexes from the host's body and outer points. Each sub-frame that comes back
			// non-null gets its own assembly below. Of the weights, only the local timeWeight2
			// goes into the drawing itself.
			DoorDrawing drawing = new DoorDrawing(selected.Body, selected.OuterA, selected.OuterB, selected.OuterC, selected.OuterD, isInOpening, offset, parameters.Margin, parameters.Discount, parameters.Surcharge, parameters.LaborRate, overheadRate, systemCode, setId, parameters.ThicknessId, parameters.ShapeId, shapeCode, isFixed, frameWidth, timeWeight2, spacing, parameters.Grade, parameters.Coating, DirectionType.eHuong1);
			// These stay zero and fill both groups of four extra values in every DoorElement
			// created in this method.
			float extraA = 0f;
			float extraB = 0f;
			float extraC = 0f;
			float extraD = 0f;
			if (drawing.SubFrameA != null)
			{
				ShadedDoorPart shadedPart = null;
				FixedPanel fixedPanel = null;
				MaterialItem materialItem = null;
				// An outline needs both the HasPartA flag and a non-null, non-empty Note. The side
				// flips to eBentrai only for eMqPhai motion.
				if (drawing.HasPartA && parameters.Note != null & parameters.Note != "")
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeA == SashMotion.eMqPhai)
					{
						side = Anchor.eBentrai;
					}
					shadedPart = DoorPartBuilder.BuildPanelOutline(drawing.Frame, drawing.SubFrameA.TopLeft, drawing.SubFrameA.TopRight, drawing.SubFrameA.BottomRight, drawing.SubFrameA.BottomLeft, side, drawing.IsOutward, parameters.Note, parameters.Radius, parameters.Angle, drawing.Depth);
				}
				// For sub-frame A the frame outline depends on HasHinge; sub-frame B uses
				// HasHandle instead, and C and D never build one.
				if (drawing.HasHinge)
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeA == SashMotion.eTruotphai)
					{
						side = Anchor.eBentrai;
					}
					fixedPanel = DoorPartBuilder.BuildFrameOutline(drawing.Frame, drawing.SubFrameA, side, parameters.Reference, parameters.Offset, drawing.Depth);
				}
				// A header part is built only for a positive index; zero or a negative index
				// leaves materialItem null.
				if (drawing.IndexA > 0)
				{
					materialItem = DoorPartBuilder.BuildHeaderPart(drawing.SubFrameA, parameters.Comment, drawing.IndexA);
				}
				DoorAssembly2 assembly = new DoorAssembly2(drawing.Frame, drawing.SubFrameA.TopLeft, drawing.SubFrameA.TopRight, drawing.SubFrameA.BottomRight, drawing.SubFrameA.BottomLeft, timeWeight1, costWeight1, timeWeight2, costWeight2, timeWeight3, costWeight3, timeWeight4, costWeight4, timeWeight5, costWeight5, timeWeight6, costWeight6, timeWeight7, costWeight7, timeWeight8, costWeight8, description, category, subcategory, unit, supplier, gradeText, coating, packaging, systemCode, drawing.SideTypeA, (CutPattern)shapeCode, shadedPart, fixedPanel, materialItem, parameters.Waste, parameters.Scrap, parameters.Quantity, parameters.Batch, parameters.Height, parameters.Depth);
				// Each transform returns an assembly that replaces the local one, and the checks
				// are separate ifs. So for a 55RC system with a non-empty supplier,
				// TransformForCode5 runs after whichever joint transform applied.
				if (joint == Joint.Option13)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes65And66(assembly, parameters.ThicknessId);
				}
				if (joint == Joint.Option14)
				{
					assembly = getObji.ComponentTransformer.TransformForCode51(assembly, parameters.ThicknessId);
				}
				// supplier here is the local copy, which the 55XF/55RC cutPattern 1 case above may
				// have replaced with description.
				if (systemCode == "55RC" && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode5(assembly, parameters.ThicknessId);
				}
				if (systemCode.Contains("CNLT") && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode5(assembly, parameters.ThicknessId);
				}
				// The element reuses the transformed assembly's four inner points for both of its
				// corner sets, so transforms must run before this line. It is then added to
				// Hardware, and Sashes is reset so the corner starts with no leaves.
				createdElement = new DoorElement(assembly.InnerOuterShape, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, extraA, extraB, extraC, extraD, extraA, extraB, extraC, extraD, parameters.Spacing, doorType, profileCode, parameters.Remark, parameters.MinLength, parameters.MaxLength, parameters.Material, parameters.Notes, parameters.Sequence, parameters.Height, joint, MullionStyle.Option3, true);
				assembly.Hardware.Add(createdElement);
				assembly.Sashes = new List<DoorLeaf>();
				drawing.CornerA = assembly;
			}
			// Sub-frame B follows A, except that it gates the frame outline on HasHandle, has
			// extra layout-dependent joint transforms, no CNLT branch, and stores the outline as
			// PanelStyle.
			if (drawing.SubFrameB != null)
			{
				ShadedDoorPart shadedPart = null;
				FixedPanel fixedPanel = null;
				MaterialItem materialItem = null;
				if (drawing.HasPartB && parameters.Note != null & parameters.Note != "")
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeB == SashMotion.eMqPhai)
					{
						side = Anchor.eBentrai;
					}
					shadedPart = DoorPartBuilder.BuildPanelOutline(drawing.Frame, drawing.SubFrameB.TopLeft, drawing.SubFrameB.TopRight, drawing.SubFrameB.BottomRight, drawing.SubFrameB.BottomLeft, side, drawing.IsOutward, parameters.Note, parameters.Radius, parameters.Angle, drawing.Depth);
				}
				if (drawing.HasHandle)
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeB == SashMotion.eTruotphai)
					{
						side = Anchor.eBentrai;
					}
					fixedPanel = DoorPartBuilder.BuildFrameOutline(drawing.Frame, drawing.SubFrameB, side, parameters.Reference, parameters.Offset, drawing.Depth);
				}
				if (drawing.IndexB > 0)
				{
					materialItem = DoorPartBuilder.BuildHeaderPart(drawing.SubFrameB, parameters.Comment, drawing.IndexB);
				}
				DoorAssembly2 assembly = new DoorAssembly2(drawing.Frame, drawing.SubFrameB.TopLeft, drawing.SubFrameB.TopRight, drawing.SubFrameB.BottomRight, drawing.SubFrameB.BottomLeft, timeWeight1, costWeight1, timeWeight2, costWeight2, timeWeight3, costWeight3, timeWeight4, costWeight4, timeWeight5, costWeight5, timeWeight6, costWeight6, timeWeight7, costWeight7, timeWeight8, costWeight8, description, category, subcategory, unit, supplier, gradeText, coating, packaging, systemCode, drawing.SideTypeB, (CutPattern)shapeCode, shadedPart, fixedPanel, materialItem, parameters.Waste, parameters.Scrap, parameters.Quantity, parameters.Batch, parameters.Height, parameters.Depth);
				// Layout is read from the assembly just built, so these two transforms run only
				// when the cast shape code gave eVuong1. Option5 takes the plain form, and Option4
				// or Option6 take the swapped form.
				if (joint == Joint.Option5 & assembly.Layout == CutPattern.eVuong1)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes21To25(assembly, parameters.ThicknessId);
				}
				if ((joint == Joint.Option4 || joint == Joint.Option6) & assembly.Layout == CutPattern.eVuong1)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes21To25Swapped(assembly, parameters.ThicknessId);
				}
				if (joint == Joint.Option13)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes61To66(assembly, parameters.ThicknessId);
				}
				if (joint == Joint.Option14)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes32To52(assembly, parameters.ThicknessId);
				}
				if (systemCode == "55RC" && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode4(assembly, parameters.ThicknessId);
				}
				createdElement = new DoorElement(assembly.InnerOuterShape, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, extraA, extraB, extraC, extraD, extraA, extraB, extraC, extraD, parameters.Spacing, doorType, profileCode, parameters.Remark, parameters.MinLength, parameters.MaxLength, parameters.Material, parameters.Notes, parameters.Sequence, parameters.Height, joint, MullionStyle.Option3, true);
				assembly.Hardware.Add(createdElement);
				assembly.Sashes = new List<DoorLeaf>();
				// Only sub-frame B keeps its frame outline as PanelStyle; for A the outline is
				// only passed to the constructor.
				assembly.PanelStyle = fixedPanel;
				drawing.CornerB = assembly;
			}
			// Sub-frames C and D never get a frame outline and pass null in its place.
			if (drawing.SubFrameC != null)
			{
				MaterialItem materialItem = null;
				ShadedDoorPart shadedPart = null;
				if (drawing.HasPartC && parameters.Note != null & parameters.Note != "")
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeC == SashMotion.eMqPhai)
					{
						side = Anchor.eBentrai;
					}
					shadedPart = DoorPartBuilder.BuildPanelOutline(drawing.Frame, drawing.SubFrameC.TopLeft, drawing.SubFrameC.TopRight, drawing.SubFrameC.BottomRight, drawing.SubFrameC.BottomLeft, side, drawing.IsOutward, parameters.Note, parameters.Radius, parameters.Angle, drawing.Depth);
				}
				if (drawing.IndexC > 0)
				{
					materialItem = DoorPartBuilder.BuildHeaderPart(drawing.SubFrameC, parameters.Comment, drawing.IndexC);
				}
				DoorAssembly2 assembly = new DoorAssembly2(drawing.Frame, drawing.SubFrameC.TopLeft, drawing.SubFrameC.TopRight, drawing.SubFrameC.BottomRight, drawing.SubFrameC.BottomLeft, timeWeight1, costWeight1, timeWeight2, costWeight2, timeWeight3, costWeight3, timeWeight4, costWeight4, timeWeight5, costWeight5, timeWeight6, costWeight6, timeWeight7, costWeight7, timeWeight8, costWeight8, description, category, subcategory, unit, supplier, gradeText, coating, packaging, systemCode, drawing.SideTypeC, (CutPattern)shapeCode, shadedPart, null, materialItem, parameters.Waste, parameters.Scrap, parameters.Quantity, parameters.Batch, parameters.Height, parameters.Depth);
				if (joint == Joint.Option5)
				{
					assembly = getObji.ComponentTransformer.MirrorVariantC(assembly);
				}
				if (joint == Joint.Option13)
				{
					assembly = getObji.ComponentTransformer.MirrorVariantA(assembly);
				}
				// Option7 reads parameters.TimeWeight8 and parameters.Packaging directly, not the
				// locals the special case may have overwritten.
				if (joint == Joint.Option7)
				{
					assembly = getObji.ComponentTransformer.SetAllTransforms(assembly, parameters.TimeWeight8, parameters.Packaging);
				}
				if (joint == Joint.Option14)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes33And34(assembly, parameters.ThicknessId);
				}
				if (systemCode == "55RC" && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode5Mirror(assembly, parameters.ThicknessId);
				}
				// Under Option7 the element gets an empty remark and the flag false; every other
				// path passes parameters.Remark and true.
				bool hasRemark = true;
				string remark = parameters.Remark;
				if (joint == Joint.Option7)
				{
					hasRemark = false;
					remark = "";
				}
				createdElement = new DoorElement(assembly.InnerOuterShape, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, extraA, extraB, extraC, extraD, extraA, extraB, extraC, extraD, parameters.Spacing, doorType, profileCode, remark, parameters.MinLength, parameters.MaxLength, parameters.Material, parameters.Notes, parameters.Sequence, parameters.Height, joint, MullionStyle.Option3, hasRemark);
				assembly.Hardware.Add(createdElement);
				assembly.Sashes = new List<DoorLeaf>();
				drawing.CornerC = assembly;
			}
			if (drawing.SubFrameD != null)
			{
				MaterialItem materialItem = null;
				ShadedDoorPart shadedPart = null;
				if (drawing.HasPartD && parameters.Note != null & parameters.Note != "")
				{
					Anchor side = Anchor.eBenphai;
					if (drawing.SideTypeD == SashMotion.eMqPhai)
					{
						side = Anchor.eBentrai;
					}
					shadedPart = DoorPartBuilder.BuildPanelOutline(drawing.Frame, drawing.SubFrameD.TopLeft, drawing.SubFrameD.TopRight, drawing.SubFrameD.BottomRight, drawing.SubFrameD.BottomLeft, side, drawing.IsOutward, parameters.Note, parameters.Radius, parameters.Angle, drawing.Depth);
				}
				if (drawing.IndexD > 0)
				{
					materialItem = DoorPartBuilder.BuildHeaderPart(drawing.SubFrameD, parameters.Comment, drawing.IndexD);
				}
				DoorAssembly2 assembly = new DoorAssembly2(drawing.Frame, drawing.SubFrameD.TopLeft, drawing.SubFrameD.TopRight, drawing.SubFrameD.BottomRight, drawing.SubFrameD.BottomLeft, timeWeight1, costWeight1, timeWeight2, costWeight2, timeWeight3, costWeight3, timeWeight4, costWeight4, timeWeight5, costWeight5, timeWeight6, costWeight6, timeWeight7, costWeight7, timeWeight8, costWeight8, description, category, subcategory, unit, supplier, gradeText, coating, packaging, systemCode, drawing.SideTypeD, (CutPattern)shapeCode, shadedPart, null, materialItem, parameters.Waste, parameters.Scrap, parameters.Quantity, parameters.Batch, parameters.Height, parameters.Depth);
				// Options 4, 5 and 6 share one rotation for sub-frame D, but only with an eVuong1
				// layout.
				if ((joint == Joint.Option4 || joint == Joint.Option5 || joint == Joint.Option6) & assembly.Layout == CutPattern.eVuong1)
				{
					assembly = getObji.ComponentTransformer.RotateWrapper(assembly);
				}
				if (joint == Joint.Option13)
				{
					assembly = getObji.ComponentTransformer.TransformForCodes62And63(assembly, parameters.ThicknessId);
				}
				if (joint == Joint.Option14)
				{
					assembly = getObji.ComponentTransformer.TransformForCode52Switch(assembly, parameters.ThicknessId);
				}
				if (systemCode == "55RC" && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode5Alternate(assembly, parameters.ThicknessId);
				}
				// As with sub-frame A, CNLT systems get the same transform as 55RC, provided
				// supplier is non-empty.
				if (systemCode.Contains("CNLT") && supplier != "")
				{
					assembly = getObji.ComponentTransformer.TransformForCode5Alternate(assembly, parameters.ThicknessId);
				}
				createdElement = new DoorElement(assembly.InnerOuterShape, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, extraA, extraB, extraC, extraD, extraA, extraB, extraC, extraD, parameters.Spacing, doorType, profileCode, parameters.Remark, parameters.MinLength, parameters.MaxLength, parameters.Material, parameters.Notes, parameters.Sequence, parameters.Height, joint, MullionStyle.Option3, true);
				assembly.Hardware.Add(createdElement);
				assembly.Sashes = new List<DoorLeaf>();
				drawing.CornerD = assembly;
			}
			// Each existing corner is marked selected and written to ModelState.HandlePart in the
			// order A, B, C, D, so the last non-null corner wins. For example, with corners A and
			// C present, HandlePart ends as C.
			if (drawing.CornerA != null)
			{
				drawing.CornerA.IsSelected = true;
				ModelState.HandlePart = drawing.CornerA;
			}
			if (drawing.CornerB != null)
			{
				drawing.CornerB.IsSelected = true;
				ModelState.HandlePart = drawing.CornerB;
			}
			if (drawing.CornerC != null)
			{
				drawing.CornerC.IsSelected = true;
				ModelState.HandlePart = drawing.CornerC;
			}
			if (drawing.CornerD != null)
			{
				drawing.CornerD.IsSelected = true;
				ModelState.HandlePart = drawing.CornerD;
			}
			// For these four Rows values, the drawing's Hardware is replaced by a PanelSettings
			// built from the current ModelState values.
			if (parameters.Rows == 2501 || parameters.Rows == 2502 || parameters.Rows == 2601 || parameters.Rows == 2602)
			{
				PanelSettings panelSettings = new PanelSettings(ModelState.RotationZ, ModelState.ScaleFactor, ModelState.DefaultHeightLimit, ModelState.IsLocked, ModelState.IsVisible);
				drawing.Hardware = panelSettings;
			}
			// BuildDetailParts may return null. Only a non-null cell is wrapped as an
			// AnchoredGridCell with SealType.Option0 and stored as the drawing's Profile.
			GridCell gridCell = DoorPartBuilder.BuildDetailParts(drawing, parameters.Rows, parameters.Columns);
			if (gridCell != null)
			{
				AnchoredGridCell anchoredCell = new AnchoredGridCell(SealType.Option0, gridCell.GridX, gridCell.GridY, gridCell.Points);
				drawing.Profile = anchoredCell;
			}
			// The host switches to Option1, which is the state LinkMatchingPanel looks for, drops
			// its glazing and points Handle at the drawing. PanelPart and ActiveTrim are written
			// last, once the drawing is complete.
			selected.ElementState = MullionStyle.Option1;
			selected.Glazing = null;
			selected.Handle = drawing;
			ModelState.PanelPart = selected;
			ModelState.ActiveTrim = drawing;
		}

		/// <summary>
		/// Stores cell as the Profile of both ModelState.ActiveTrim and the first drawing whose
		/// corners equal ActiveTrim's. It checks each Option1 element's own Handle, then the
		/// handles of that element's companion joints, and stops at the first match. With no match,
		/// nothing changes.
		/// </summary>
		public static void LinkMatchingPanel(AnchoredGridCell cell, DoorAssembly doorAssembly)
		{
			foreach (DoorAssembly3 group in doorAssembly.Leaves)
			{
				var sash = group.Sash;
				foreach (DoorPanel5 panel in group.Frames)
				{
					foreach (DoorElement element in panel.Joints)
					{
						// Option1 marks an element whose Handle holds a drawing from BuildDoor or
						// CreateDoorForPanel.
						if (element.ElementState == MullionStyle.Option1 && HasSameCorners(element.Handle, ModelState.ActiveTrim))
						{
							ModelState.ActiveTrim.Profile = cell;
							element.Handle.Profile = cell;
							return;
						}
						if (element.Companion != null)
						{
							foreach (DoorElement companion in element.Companion.Joints)
							{
								// Companions are searched whatever the outer element's state, but
								// only those that have a Handle are compared.
								if (companion.Handle != null && HasSameCorners(companion.Handle, ModelState.ActiveTrim))
								{
									ModelState.ActiveTrim.Profile = cell;
									companion.Handle.Profile = cell;
									return;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds target by reference, drops its drawing, resets it to Option0 and then decides
		/// whether to rebuild glazing. Returns after the first match; if target is absent, nothing
		/// changes.
		/// </summary>
		public static void DetachPanel(DoorAssembly doorAssembly, DoorElement target)
		{
			foreach (DoorAssembly3 group in doorAssembly.Leaves)
			{
				var sash = group.Sash;
				foreach (DoorPanel5 panel in group.Frames)
				{
					foreach (DoorElement element in panel.Joints)
					{
						if (target == element)
						{
							element.Handle = null;
							element.ElementState = MullionStyle.Option0;
							// On a flipped panel, if the Y gap between the panel's fourth inner
							// point and the element's CornerD is within Thickness3 under tolerance
							// Step2, glazing is cleared instead of rebuilt. Every other case calls
							// BuildGlazing.
							if (panel.Flipped)
							{
								if (GeometryHelper.IsWithinTolerance(panel.InnerPoint4.Y - element.CornerD.Y, panel.Thickness3, StepValues.Step2))
								{
									element.Glazing = null;
									return;
								}
								element.BuildGlazing();
							}
							else
							{
								element.BuildGlazing();
							}
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the drawing of target only when target is the first joint of an Option2 element's
		/// companion. Unlike DetachPanel, it leaves glazing untouched.
		/// </summary>
		public static void DetachPairedPanel(DoorAssembly doorAssembly, DoorElement target)
		{
			foreach (DoorAssembly3 group in doorAssembly.Leaves)
			{
				var sash = group.Sash;
				foreach (DoorPanel5 panel in group.Frames)
				{
					foreach (DoorElement element in panel.Joints)
					{
						if (element.ElementState == MullionStyle.Option2)
						{
							// Every Option2 element met before the match must have a Companion
							// with at least one joint, since both are read directly.
							DoorElement paired = element.Companion.Joints[0];
							if (target == paired)
							{
								paired.Handle = null;
								paired.ElementState = MullionStyle.Option0;
								return;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Gives an element with no drawing a door built only from sub-frame A. It uses the set's
		/// FinishId and OverheadRate with no in-opening flag, offset, frame width or spacing,
		/// always uses eCanhcuaT, and applies no joint transforms. Unlike BuildDoor, it does not
		/// set ModelState.PanelPart and sets ActiveTrim before HandlePart.
		/// </summary>
		public static void CreateDoorForPanel(DoorElement element, int setId, Joint joint, string systemCode)
		{
			ThongsoTable.ParameterSet parameters = ThongsoTable.ProfileLookup.GetWindowSetDetails(setId, systemCode);
			bool isInOpening = false;
			float offset = 0f;
			// CornerA exists only when SubFrameA does, and BuildDetailParts may return no cell,
			// so both are checked before use.
			DoorDrawing drawing = new DoorDrawing(element.ShapeSource, element.Point1, element.Point2, element.Point3, element.Point4, isInOpening, offset, parameters.Margin, parameters.Discount, parameters.Surcharge, parameters.LaborRate, parameters.OverheadRate, systemCode, setId, parameters.ThicknessId, parameters.ShapeId, parameters.FinishId, false, 0f, 0f, 0f, "", "", DirectionType.eHuong1);
			if (drawing.SubFrameA != null)
			{
				ShadedDoorPart shadedPart = null;
				FixedPanel fixedPanel = null;
				MaterialItem materialItem = null;
				// Parameter values are used as given here; the cutPattern collapse from BuildDoor
				// does not apply.
				DoorAssembly2 assembly = new DoorAssembly2(drawing.Frame, drawing.SubFrameA.TopLeft, drawing.SubFrameA.TopRight, drawing.SubFrameA.BottomRight, drawing.SubFrameA.BottomLeft, parameters.TimeWeight1, parameters.CostWeight1, parameters.TimeWeight2, parameters.CostWeight2, parameters.TimeWeight3, parameters.CostWeight3, parameters.TimeWeight4, parameters.CostWeight4, parameters.TimeWeight5, parameters.CostWeight5, parameters.TimeWeight6, parameters.CostWeight6, parameters.TimeWeight7, parameters.CostWeight7, parameters.TimeWeight8, parameters.CostWeight8, parameters.Description, parameters.Category, parameters.Subcategory, parameters.Unit, parameters.Supplier, parameters.Grade, parameters.Coating, parameters.Packaging, systemCode, drawing.SideTypeA, (CutPattern)parameters.FinishId, shadedPart, fixedPanel, materialItem, parameters.Waste, parameters.Scrap, parameters.Quantity, parameters.Batch, parameters.Height, parameters.Depth);
				float extraA = 0f;
				float extraB = 0f;
				float extraC = 0f;
				float extraD = 0f;
				DoorElement createdElement = new DoorElement(assembly.InnerOuterShape, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, assembly.InnerPoint1, assembly.InnerPoint2, assembly.InnerPoint3, assembly.InnerPoint4, extraA, extraB, extraC, extraD, extraA, extraB, extraC, extraD, parameters.Spacing, DoorType.eCanhcuaT, element.ProfileCode, parameters.Remark, parameters.MinLength, parameters.MaxLength, parameters.Material, parameters.Notes, parameters.Sequence, parameters.Height, joint, MullionStyle.Option3, true);
				// Hardware gets a fresh one-element list rather than being appended to as in
				// BuildDoor.
				List<DoorElement> elements = new List<DoorElement>();
				elements.Add(createdElement);
				assembly.Hardware = elements;
				assembly.Sashes = new List<DoorLeaf>();
				drawing.CornerA = assembly;
			}
			GridCell gridCell = DoorPartBuilder.BuildDetailParts(drawing, parameters.Rows, parameters.Columns);
			if (gridCell != null)
			{
				AnchoredGridCell anchoredCell = new AnchoredGridCell(SealType.Option0, gridCell.GridX, gridCell.GridY, gridCell.Points);
				drawing.Profile = anchoredCell;
			}
			ModelState.ActiveTrim = drawing;
			if (drawing.CornerA != null)
			{
				drawing.CornerA.IsSelected = true;
				ModelState.HandlePart = drawing.CornerA;
			}
			element.ElementState = MullionStyle.Option1;
			element.Handle = drawing;
			element.Glazing = null;
		}
		/// <summary>
		/// Returns true only when all four corner pairs compare equal with ==. Both drawings must
		/// be non-null, since their corners are read directly.
		/// </summary>
		private static bool HasSameCorners(DoorDrawing first, DoorDrawing second)
		{
			if (first.Corner1 == second.Corner1 & first.Corner2 == second.Corner2 & first.Corner3 == second.Corner3 & first.Corner4 == second.Corner4)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// orientation is a DirectionType name without its leading e; for example, "Huong1" parses
		/// to eHuong1. An unknown name makes Enum.Parse throw before anything changes.
		/// </summary>
		public static void ApplyOrientation(DoorAssembly doorAssembly, string orientation)
		{
			DirectionType direction = (DirectionType)System.Enum.Parse(typeof(DirectionType), "e" + orientation);
			foreach (DoorAssembly3 group in doorAssembly.Leaves)
			{
				foreach (DoorPanel5 panel in group.Frames)
				{
					foreach (DoorElement element in panel.Joints)
					{
						// Only a matching drawing that already has a Profile qualifies, so
						// LinkMatchingPanel or a build with a grid cell must come first.
						if (element.Handle != null && HasSameCorners(element.Handle, ModelState.ActiveTrim) && element.Handle.Profile != null)
						{
							// Sets the direction, rebuilds RightSketch for it and stores
							// ActiveTrim back as the element's drawing, then stops at this first
							// match.
							ModelState.ActiveTrim.Options = direction;
							ModelState.ActiveTrim.RightSketch = SulyBanve.DoorDrawingBuilder.BuildAccessoryElements(ModelState.ActiveTrim);
							element.Handle = ModelState.ActiveTrim;
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// patternName follows the same e-prefix rule for CutPattern: "Vuong1" gives eVuong1, and
		/// its integer value becomes BuildDoor's cutPattern. A pattern whose value is 0 makes
		/// BuildDoor fall back to the set's FinishId.
		/// </summary>
		public static void RebuildDoorWithCorner(DoorAssembly doorAssembly, string patternName)
		{
			int cutPattern = (int)(CutPattern)System.Enum.Parse(typeof(CutPattern), "e" + patternName);
			int setId;
			bool isFixed;
			float frameWidth;
			foreach (DoorAssembly3 group in doorAssembly.Leaves)
			{
				var sash = group.Sash;
				foreach (DoorPanel5 panel in group.Frames)
				{
					foreach (DoorElement element in panel.Joints)
					{
						// The element is found by reference against ModelState.PanelPart, which
						// BuildDoor sets, so only the last door built that way can be rebuilt.
						if (ModelState.PanelPart == element)
						{
							float offset = 0f;
							// Whether the element lies within the panel's opening is recomputed on
							// each rebuild, and the offset is always zero.
							bool isInOpening = DoorGeometry.IsWithinOpening(element, panel);
							// These three values are read before BuildDoor replaces ActiveTrim, so
							// the new drawing keeps the old section count, fixed flag and frame
							// width.
							setId = ModelState.ActiveTrim.SectionCount;
							isFixed = ModelState.ActiveTrim.IsFixed;
							frameWidth = ModelState.ActiveTrim.FrameWidth;
							// The panel supplies joint, spacing and system code through State,
							// Spacing and Tag, and grade is always Option1, so the rebuilt door
							// type is eCanhcuaN.
							BuildDoor(element, setId, isFixed, frameWidth, isInOpening, offset, panel.State, Grade.Option1, cutPattern, panel.Spacing, panel.Tag);
							return;
						}
					}
				}
			}
		}
	}
}
