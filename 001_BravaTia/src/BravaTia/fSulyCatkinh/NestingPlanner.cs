/*
 * Plans guillotine cuts of rectangular pieces out of a sheet. BestLayout runs PlaceBlocks on the
 * whole sheet, then tries PlaceBlocks and PlaceBlocksFallback on each matching pre-cut Order, and
 * keeps the plan that scores best. Both placers repeatedly pick a piece and a free region, record
 * the placement through CommitFit, swap the used region for its remnants, and recurse while any
 * remaining piece still fits a remaining region. EvaluateFit underlies all of this: it tries four
 * placements of one piece at a region's top-left corner and returns a Frame with placed size,
 * level tag, fill ratio, cut lines and remnant regions. PlaceBlocks can also group pieces into one
 * block, through PackStrips for repeated identical pieces or SearchPlan for pieces of similar
 * length, and hands the block's cells to FillRegions. The pieces and regions lists passed in are
 * changed in place and shared down the recursion.
 */
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Linq;
using BravaTia.eTamkinhvaKhokinh;
namespace BravaTia.fSulyCatkinh
{
	/// <summary>
	/// Every member is static, so all working state travels in the lists and plan objects passed
	/// between calls.
	/// </summary>
	public class NestingPlanner
	{
		/// <summary>
		/// Greedy first fit. Each piece, in list order, goes into the first region where
		/// EvaluateFit returns a frame with nonzero area. That region is replaced by the frame's
		/// remnants, which later pieces in the same call can use. Both lists belong to the caller
		/// and are changed: placed pieces are removed, and regions itself becomes the returned
		/// Sheets.
		/// </summary>
		public static ProjectItems FillRegions(List<Component> pieces, List<Panel2> regions)
		{
			ProjectItems items = new ProjectItems();
			// Placed pieces are collected here and removed only after the outer loop, because
			// removing from pieces while enumerating it would make the foreach throw.
			List<Component> placed = new List<Component>();
			foreach (Component piece in pieces)
			{
				foreach (Panel2 region in regions)
				{
					if (PieceMatcher.CanFitIn(piece, region))
					{
						Frame frame = EvaluateFit(piece, region);
						// Area > 0 is the test this class uses throughout to mean a real placement
						// was found.
						if (frame.Area > 0)
						{
							// Frames receives the placed piece, and Panels receives the frame's
							// cut lines from Fittings.
							items.Frames.Add(frame);
							items.Panels.AddRange(frame.Fittings);
							placed.Add(piece);
							// The region is removed while regions is being enumerated. This works
							// only because both branches below leave the inner loop at once; a
							// further iteration would throw.
							regions.Remove(region);
							// Remnants are appended at the end of regions, so a later piece can
							// land in space left beside an earlier one.
							if (frame.Panels.Count > 0)
							{
								regions.AddRange(frame.Panels);
								break;
							}
							else
								break;
						}
					}
				}
			}
			// Sheets is the same list object the caller passed, now without the used regions and
			// with their remnants added.
			items.Sheets = regions;
			foreach (Component piece in placed)
			{
				pieces.Remove(piece);
			}
			return items;
		}

		/// <summary>
		/// Tries four guillotine layouts of the piece at the region's top-left corner and keeps
		/// one, chosen by the region's shape and by how the piece's sides compare with the
		/// region's. The result is a Frame of placed width and height, piece code, level tag, fill
		/// ratio, cut lines and leftover regions. Layouts 1 and 2 lay the piece LongSide wide and
		/// ShortSide high (levels 12 and 34); layouts 3 and 4 turn it ShortSide wide and LongSide
		/// high (levels 56 and 78). If CanFitIn fails, or no case matches, the default Frame built
		/// first is returned.
		/// </summary>
		public static Frame EvaluateFit(Component piece, Panel2 region)
		{
			Point origin = region.Geometry.TopLeft;
			int regionWidth = region.Width;
			int regionHeight = region.Height;
			int longSide = piece.LongSide;
			int shortSide = piece.ShortSide;
			Frame frame = new Frame();
			List<Panel2> remnants = new List<Panel2>();
			List<DottedLine> cutLines = new List<DottedLine>();
			if (PieceMatcher.CanFitIn(piece, region))
			{
				// Layout 1 cuts first at X = origin.X + longSide over the full region height.
				// side1 is everything past that line; top1 is the rest of the piece's own column,
				// longSide wide, starting shortSide along Y from the origin.
				Point topLeft1 = new Point(origin.X, origin.Y + shortSide);
				Point right1 = new Point(origin.X + longSide, origin.Y);
				Panel2 top1 = new Panel2(topLeft1, longSide, regionHeight - shortSide);
				Panel2 side1 = new Panel2(right1, regionWidth - longSide, regionHeight);
				// Layout 2 cuts first across the full width at Y = origin.Y + shortSide. top2
				// spans the whole region width, and side2 is only as tall as the piece.
				Point topLeft2 = new Point(origin.X, origin.Y + shortSide);
				Point right2 = new Point(origin.X + longSide, origin.Y);
				Panel2 top2 = new Panel2(topLeft2, regionWidth, regionHeight - shortSide);
				Panel2 side2 = new Panel2(right2, regionWidth - longSide, shortSide);
				// Layouts 3 and 4 repeat layouts 1 and 2 with the piece turned, so longSide and
				// shortSide swap roles in every offset and size.
				Point topLeft3 = new Point(origin.X, origin.Y + longSide);
				Point right3 = new Point(origin.X + shortSide, origin.Y);
				Panel2 top3 = new Panel2(topLeft3, shortSide, regionHeight - longSide);
				Panel2 side3 = new Panel2(right3, regionWidth - shortSide, regionHeight);
				Point topLeft4 = new Point(origin.X, origin.Y + longSide);
				Point right4 = new Point(origin.X + shortSide, origin.Y);
				Panel2 top4 = new Panel2(topLeft4, regionWidth, regionHeight - longSide);
				Panel2 side4 = new Panel2(right4, regionWidth - shortSide, longSide);
				// Each ratio sets the piece's area against the piece plus the one remnant bounded
				// by the piece, not the whole region. Example: a 100 by 50 piece in a 200 by 80
				// region gives top1 as 100 by 30, so ratio1 is 5000 over 5000 + 3000; side1 does
				// not count. When that partner remnant has zero size, the ratio is piece.Area over
				// itself, which is how the full-span cases below report 1.
				float ratio1 = piece.Area / (piece.Area + top1.Area);
				float ratio2 = piece.Area / (piece.Area + side2.Area);
				float ratio3 = piece.Area / (piece.Area + top3.Area);
				float ratio4 = piece.Area / (piece.Area + side4.Area);
				// Landscape region. The checks below are separate ifs, not else-ifs, so a later
				// match would overwrite frame. Their conditions on longSide exclude one another,
				// so at most one case applies.
				if (regionWidth > regionHeight)
				{
					if (longSide == regionWidth)
					{
						// The piece equals the region exactly: no cut lines, no remnants, ratio 1.
						// Callers detect this through Fittings.Count == 0 and Ratio == 1.
						if (shortSide == regionHeight)
						{
							cutLines = new List<DottedLine>();
							remnants = new List<Panel2>();
							frame = new Frame(origin, longSide, shortSide, piece.Code, 12, 1, cutLines, remnants);
						}
						// The piece spans the full width, giving one cut along top2's TopLeft to
						// TopRight edge. top2 is the only remnant, and ratio2 is 1 because side2
						// has zero width.
						if (shortSide < regionHeight)
						{
							Point lineStart = topLeft2;
							Point lineEnd = top2.Geometry.TopRight;
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines = new List<DottedLine> {cutLine};
							remnants = new List<Panel2> {top2};
							frame = new Frame(origin, longSide, shortSide, piece.Code, 34, ratio2, cutLines, remnants);
						}
					}
					// The piece is longer than the region is high, so only the unturned layouts 1
					// and 2 can hold it.
					if (regionHeight < longSide & longSide < regionWidth)
					{
						// The piece fills the height, giving one cut down side1's left edge and
						// leaving side1 alone; ratio1 is 1 because top1 has zero height.
						if (shortSide == regionHeight)
						{
							Point lineStart = right1;
							Point lineEnd = side1.Geometry.BottomLeft;
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines = new List<DottedLine> {cutLine};
							remnants = new List<Panel2> {side1};
							frame = new Frame(origin, longSide, shortSide, piece.Code, 12, ratio1, cutLines, remnants);
						}
						if (shortSide < regionHeight)
						{
							// On equal ratios, layout 1 is kept.
							if (ratio1 >= ratio2)
							{
								frame = BuildFit(origin, longSide, shortSide, piece.Code, 12, ratio1, top1, side1);
							}
							else
							{
								frame = BuildFit(origin, longSide, shortSide, piece.Code, 34, ratio2, top2, side2);
							}
						}
					}
					// The long side equals the region height, so the piece is turned (layout 3) to
					// span it. Only side3 remains, and ratio3 is 1 because top3 has zero height.
					if (longSide == regionHeight && shortSide <= regionHeight)
					{
						Point lineStart = right3;
						Point lineEnd = side3.Geometry.BottomLeft;
						DottedLine cutLine = new DottedLine(lineStart, lineEnd);
						cutLines = new List<DottedLine> {cutLine};
						remnants = new List<Panel2> {side3};
						frame = new Frame(origin, shortSide, longSide, piece.Code, 56, ratio3, cutLines, remnants);
					}
					// All four layouts fit. Sorting finds the largest ratio, then each ratio is
					// compared with it in order. Since later ifs overwrite frame, a tie goes to
					// the higher-numbered layout: equal ratio1 and ratio4 yield level 78. The
					// equality test is exact because best is a copy of one of these four values.
					if (longSide < regionHeight)
					{
						List<float> ratios = new List<float> {ratio1, ratio2, ratio3, ratio4};
						ratios.Sort();
						float best = ratios.Last();
						if (best == ratio1)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 12, best, top1, side1);
						}
						if (best == ratio2)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 34, best, top2, side2);
						}
						if (best == ratio3)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 56, best, top3, side3);
						}
						if (best == ratio4)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 78, best, top4, side4);
						}
					}
				}
				// Square region. A piece as long as the side is always laid unturned with a cut
				// across (level 34); a smaller one lets all four layouts compete as above.
				if (regionWidth == regionHeight)
				{
					if (longSide == regionWidth)
					{
						if (shortSide == regionHeight)
						{
							cutLines = new List<DottedLine>();
							remnants = new List<Panel2>();
							frame = new Frame(origin, longSide, shortSide, piece.Code, 12, 1, cutLines, remnants);
						}
						if (shortSide < regionHeight)
						{
							Point lineStart = topLeft2;
							Point lineEnd = top2.Geometry.TopRight;
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines = new List<DottedLine> {cutLine};
							remnants = new List<Panel2> {top2};
							frame = new Frame(origin, longSide, shortSide, piece.Code, 34, ratio2, cutLines, remnants);
						}
					}
					if (longSide < regionWidth & shortSide < regionHeight)
					{
						List<float> ratios = new List<float> {ratio1, ratio2, ratio3, ratio4};
						ratios.Sort();
						float best = ratios.Last();
						if (best == ratio1)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 12, best, top1, side1);
						}
						if (best == ratio2)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 34, best, top2, side2);
						}
						if (best == ratio3)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 56, best, top3, side3);
						}
						if (best == ratio4)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 78, best, top4, side4);
						}
					}
				}
				// Portrait region, the mirror of the landscape cases. The turned layouts 3 and 4
				// are used wherever the long side must run along the height.
				if (regionWidth < regionHeight)
				{
					if (longSide == regionHeight)
					{
						if (shortSide == regionWidth)
						{
							cutLines = new List<DottedLine>();
							remnants = new List<Panel2>();
							frame = new Frame(origin, shortSide, longSide, piece.Code, 56, 1, cutLines, remnants);
						}
						// The turned piece spans the full height, giving one cut down side3's left
						// edge; ratio3 is 1.
						if (shortSide < regionWidth)
						{
							Point lineStart = right3;
							Point lineEnd = side3.Geometry.BottomLeft;
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines = new List<DottedLine> {cutLine};
							remnants = new List<Panel2> {side3};
							frame = new Frame(origin, shortSide, longSide, piece.Code, 56, ratio3, cutLines, remnants);
						}
					}
					// The long side exceeds the region width, so only the turned layouts 3 and 4
					// fit.
					if (regionWidth < longSide & longSide < regionHeight)
					{
						// The turned piece fills the width, giving one cut along top4's upper edge
						// and leaving top4; ratio4 is 1 because side4 has zero width.
						if (shortSide == regionWidth)
						{
							Point lineStart = topLeft4;
							Point lineEnd = top4.Geometry.TopRight;
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines = new List<DottedLine> {cutLine};
							remnants = new List<Panel2> {top4};
							frame = new Frame(origin, shortSide, longSide, piece.Code, 78, ratio4, cutLines, remnants);
						}
						if (shortSide < regionWidth)
						{
							// On equal ratios, layout 3 is kept.
							if (ratio3 >= ratio4)
							{
								frame = BuildFit(origin, shortSide, longSide, piece.Code, 56, ratio3, top3, side3);
							}
							else
							{
								frame = BuildFit(origin, shortSide, longSide, piece.Code, 78, ratio4, top4, side4);
							}
						}
					}
					// The long side equals the region width, so the piece is laid unturned across
					// it with one cut over top2; ratio2 is 1.
					if (longSide == regionWidth && shortSide <= regionWidth)
					{
						Point lineStart = topLeft2;
						Point lineEnd = top2.Geometry.TopRight;
						DottedLine cutLine = new DottedLine(lineStart, lineEnd);
						cutLines = new List<DottedLine> {cutLine};
						remnants = new List<Panel2> {top2};
						frame = new Frame(origin, longSide, shortSide, piece.Code, 34, ratio2, cutLines, remnants);
					}
					if (longSide < regionWidth)
					{
						List<float> ratios = new List<float> {ratio1, ratio2, ratio3, ratio4};
						ratios.Sort();
						float best = ratios.Last();
						if (best == ratio1)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 12, best, top1, side1);
						}
						if (best == ratio2)
						{
							frame = BuildFit(origin, longSide, shortSide, piece.Code, 34, best, top2, side2);
						}
						if (best == ratio3)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 56, best, top3, side3);
						}
						if (best == ratio4)
						{
							frame = BuildFit(origin, shortSide, longSide, piece.Code, 78, best, top4, side4);
						}
					}
				}
			}
			return frame;
		}

		/// <summary>
		/// Builds the two-cut Frame for one layout pair: one line along firstRemnant's TopLeft to
		/// TopRight edge, and one down secondRemnant's TopLeft to BottomLeft edge. pw and ph are
		/// the placed width and height, so callers pass them swapped for the turned layouts. Both
		/// lines are always returned, even when a remnant is dropped.
		/// </summary>
		public static Frame BuildFit(Point p01, int pw, int ph, string pKihieu, int level, float ratio, Panel2 firstRemnant, Panel2 secondRemnant)
		{
			Point firstStart = firstRemnant.Geometry.TopLeft;
			Point firstEnd = firstRemnant.Geometry.TopRight;
			Point secondStart = secondRemnant.Geometry.TopLeft;
			Point secondEnd = secondRemnant.Geometry.BottomLeft;
			DottedLine firstLine = new DottedLine(firstStart, firstEnd);
			DottedLine secondLine = new DottedLine(secondStart, secondEnd);
			List<DottedLine> cutLines = new List<DottedLine>
								 {firstLine,
									secondLine};
			List<Panel2> remnants = new List<Panel2>();
			// A remnant of zero area, produced when the piece meets a region edge exactly, is not
			// returned as a region.
			if (firstRemnant.Area > 0)
			{
				remnants.Add(firstRemnant);
			}
			if (secondRemnant.Area > 0)
			{
				remnants.Add(secondRemnant);
			}
			Frame frame = new Frame(p01, pw, ph, pKihieu, level, ratio, cutLines, remnants);
			return frame;
		}

		/// <summary>
		/// Tries to place count identical copies of piece (same LongSide and ShortSide) as one
		/// rectangular block in the region. Up to four block shapes are built, with standing
		/// meaning shortSide wide and longSide high: 1 standing pieces in a row, 2 lying pieces in
		/// a row, 3 lying pieces in a column, 4 standing pieces in a column. Each wraps into a grid
		/// clamped to the region. The best block is cut into equal strips by DivideRegionEvenly and
		/// returned as a CutPlan, or null if it does not fit.
		/// </summary>
		public static CutPlan PackStrips(int count, Component piece, List<Component> pieces, Panel2 region)
		{
			CutPlan result = new CutPlan();
			Point origin = region.Geometry.TopLeft;
			int regionWidth = region.Width;
			int regionHeight = region.Height;
			int longSide = piece.LongSide;
			int shortSide = piece.ShortSide;
			List<Component> blockPieces1 = new List<Component>();
			List<Component> blockPieces2 = new List<Component>();
			List<Component> blockPieces3 = new List<Component>();
			List<Component> blockPieces4 = new List<Component>();
			Component block1 = new Component();
			Component block2 = new Component();
			Component block3 = new Component();
			Component block4 = new Component();
			int blockCount1 = 0;
			int blockCount2 = 0;
			int blockCount3 = 0;
			int blockCount4 = 0;
			float blockRatio1 = 0;
			float blockRatio2 = 0;
			float blockRatio3 = 0;
			float blockRatio4 = 0;
			// Any block whose shape test fails keeps its default candidate, which still takes part
			// in the ranking below.
			PlacedPiece candidate1 = new PlacedPiece();
			PlacedPiece candidate2 = new PlacedPiece();
			PlacedPiece candidate3 = new PlacedPiece();
			PlacedPiece candidate4 = new PlacedPiece();
			// Block 1 example: region 1000 by 600, piece 300 by 100, count 12. perRow = 1000 / 100
			// = 10 < 12, so columns = 10 and rows = 12 / 10 = 1. That row is 300 high and fits
			// 600, giving a 1000 by 300 block of 10 pieces. Integer division drops the remainder,
			// so a block can hold fewer than count.
			if (shortSide <= regionWidth & longSide <= regionHeight)
			{
				// For positive sides, perRow is at least 1 here because shortSide <= regionWidth,
				// so count / columns cannot divide by zero.
				int perRow = regionWidth / shortSide;
				if (perRow >= count)
				{
					block1 = new Component(shortSide * count, longSide, "tkghep1");
					blockCount1 = count;
				}
				if (perRow < count)
				{
					int columns = perRow;
					int rows = count / columns;
					// Rows are clamped to as many as the region height allows.
					if (rows * longSide > regionHeight)
					{
						rows = regionHeight / longSide;
					}
					blockCount1 = rows * columns;
					block1 = new Component(columns * shortSide, rows * longSide, "tkghep1");
				}
				// Takes, in list order, the first blockCount1 pieces whose size matches piece
				// exactly. & binds tighter than &&, so the two size checks form one term.
				foreach (Component item in pieces)
				{
					if (blockPieces1.Count < blockCount1 && item.LongSide == piece.LongSide & item.ShortSide == piece.ShortSide)
					{
						blockPieces1.Add(item);
					}
				}
				blockRatio1 = EvaluateFit(block1, region).Ratio;
				candidate1 = new PlacedPiece(block1, blockCount1, blockRatio1);
			}
			// Block 2 needs at least two pieces per row. Same example: perRow = 1000 / 300 = 3,
			// columns 3, rows 12 / 3 = 4. Four rows of 100 make 400, which fits 600, giving a 900
			// by 400 block of all 12.
			if (longSide <= regionWidth & shortSide <= regionHeight)
			{
				int perRow = regionWidth / longSide;
				if (perRow >= 2)
				{
					if (perRow >= count)
					{
						block2 = new Component(longSide * count, shortSide, "tkghep2");
						blockCount2 = count;
					}
					if (perRow < count)
					{
						int columns = perRow;
						int rows = count / columns;
						if (rows * shortSide > regionHeight)
						{
							rows = regionHeight / shortSide;
						}
						blockCount2 = rows * columns;
						block2 = new Component(columns * longSide, rows * shortSide, "tkghep2");
					}
					foreach (Component item in pieces)
					{
						if (blockPieces2.Count < blockCount2 && item.LongSide == piece.LongSide & item.ShortSide == piece.ShortSide)
						{
							blockPieces2.Add(item);
						}
					}
					blockRatio2 = EvaluateFit(block2, region).Ratio;
					candidate2 = new PlacedPiece(block2, blockCount2, blockRatio2);
				}
			}
			// Block 3 stacks lying pieces down the height. Same example: perColumn = 600 / 100 =
			// 6, rows 6, columns 12 / 6 = 2. Two columns of 300 make 600, which fits 1000, giving
			// 600 by 600 with 12. perColumn is at least 1 here because shortSide <= regionHeight.
			if (shortSide <= regionHeight & longSide <= regionWidth)
			{
				int perColumn = regionHeight / shortSide;
				if (perColumn >= count)
				{
					block3 = new Component(longSide, count * shortSide, "tkghep3");
					blockCount3 = count;
				}
				else
				{
					int rows = perColumn;
					int columns = count / rows;
					if (columns * longSide > regionWidth)
					{
						columns = regionWidth / longSide;
					}
					blockCount3 = rows * columns;
					block3 = new Component(columns * longSide, rows * shortSide, "tkghep3");
				}
				foreach (Component item in pieces)
				{
					if (blockPieces3.Count < blockCount3 && item.LongSide == piece.LongSide & item.ShortSide == piece.ShortSide)
					{
						blockPieces3.Add(item);
					}
				}
				blockRatio3 = EvaluateFit(block3, region).Ratio;
				candidate3 = new PlacedPiece(block3, blockCount3, blockRatio3);
			}
			// Block 4 stacks standing pieces and needs at least two per column. Same example:
			// perColumn = 600 / 300 = 2, rows 2, columns 6. Six columns of 100 make 600, giving
			// 600 by 600 with 12.
			if (longSide <= regionHeight & shortSide <= regionWidth)
			{
				int perColumn = regionHeight / longSide;
				if (perColumn >= 2)
				{
					if (perColumn >= count)
					{
						block4 = new Component(shortSide, count * longSide, "tkghep4");
						blockCount4 = count;
					}
					else
					{
						int rows = perColumn;
						int columns = count / rows;
						if (columns * shortSide > regionWidth)
						{
							columns = regionWidth / shortSide;
						}
						blockCount4 = rows * columns;
						block4 = new Component(columns * shortSide, rows * longSide, "tkghep4");
					}
					foreach (Component item in pieces)
					{
						if (blockPieces4.Count < blockCount4 && item.LongSide == piece.LongSide & item.ShortSide == piece.ShortSide)
						{
							blockPieces4.Add(item);
						}
					}
					blockRatio4 = EvaluateFit(block4, region).Ratio;
					candidate4 = new PlacedPiece(block4, blockCount4, blockRatio4);
				}
			}
			// Candidates are ranked on Index, and those sharing the top Index are reordered on
			// Size. OrderByDescending is stable, so on equal Size the lower-numbered block wins.
			List<PlacedPiece> candidates = new List<PlacedPiece> {candidate1, candidate2, candidate3, candidate4}.OrderByDescending(o => o.Index).ToList();
			int topCount = candidates[0].Index;
			List<PlacedPiece> bestCandidates = new List<PlacedPiece>();
			foreach (PlacedPiece candidate in candidates)
			{
				if (candidate.Index == topCount)
				{
					bestCandidates.Add(candidate);
				}
			}
			bestCandidates = bestCandidates.OrderByDescending(o => o.Size).ToList();
			Component chosen = bestCandidates[0].Piece;
			// The chosen block is evaluated again; a zero area means it does not fit, and
			// PlaceBlocks skips a null result.
			if (EvaluateFit(chosen, region).Area == 0)
			{
				return null;
			}
			if (chosen.Code == "tkghep1")
			{
				Panel2 blockRegion = new Panel2(origin, block1.Width, block1.Height);
				Frame blockFit = EvaluateFit(block1, region);
				List<Panel2> remnants = blockFit.Panels;
				List<DottedLine> cutLines = blockFit.Fittings;
				// Block 1's height is rows × longSide, so dividing it into longSide-high rows
				// (Option1) gives one strip per row of pieces.
				Order division = DivideRegionEvenly(longSide, Lock.Option1, blockRegion);
				// EvaluateFit places levels 12 and 34 as LongSide by ShortSide along X, and levels
				// 56 and 78 the other way round. When that disagrees with the block's own Width
				// and Height, the block went in turned, so the block region is swapped and the
				// strips run the other direction.
				if (block1.Width < block1.Height)
				{
					if (blockFit.Level == 12 || blockFit.Level == 34)
					{
						blockRegion = new Panel2(origin, block1.Height, block1.Width);
						division = DivideRegionEvenly(longSide, Lock.Option2, blockRegion);
					}
				}
				if (block1.Width > block1.Height)
				{
					if (blockFit.Level == 56 || blockFit.Level == 78)
					{
						blockRegion = new Panel2(origin, block1.Height, block1.Width);
						division = DivideRegionEvenly(longSide, Lock.Option2, blockRegion);
					}
				}
				// Strip cut lines are appended after the block's own placement cuts.
				cutLines.AddRange(division.Fittings);
				List<Panel2> cells = division.Panels;
				PieceMatcher.RemovePiecesPresentIn(blockPieces1, pieces);
				result = new CutPlan(remnants, cells, cutLines, blockPieces1, region);
			}
			else if (chosen.Code == "tkghep2")
			{
				Panel2 blockRegion = new Panel2(origin, block2.Width, block2.Height);
				Frame blockFit = EvaluateFit(block2, region);
				List<Panel2> remnants = blockFit.Panels;
				List<DottedLine> cutLines = blockFit.Fittings;
				// Block 2 holds lying pieces in rows shortSide high, so it is divided by
				// shortSide.
				Order division = DivideRegionEvenly(shortSide, Lock.Option1, blockRegion);
				if (block2.Width < block2.Height)
				{
					if (blockFit.Level == 12 || blockFit.Level == 34)
					{
						blockRegion = new Panel2(origin, block2.Height, block2.Width);
						division = DivideRegionEvenly(shortSide, Lock.Option2, blockRegion);
					}
				}
				if (block2.Width > block2.Height)
				{
					if (blockFit.Level == 56 || blockFit.Level == 78)
					{
						blockRegion = new Panel2(origin, block2.Height, block2.Width);
						division = DivideRegionEvenly(shortSide, Lock.Option2, blockRegion);
					}
				}
				cutLines.AddRange(division.Fittings);
				List<Panel2> cells = division.Panels;
				PieceMatcher.RemovePiecesPresentIn(blockPieces2, pieces);
				result = new CutPlan(remnants, cells, cutLines, blockPieces2, region);
			}
			else if (chosen.Code == "tkghep3")
			{
				Panel2 blockRegion = new Panel2(origin, block3.Width, block3.Height);
				Frame blockFit = EvaluateFit(block3, region);
				List<Panel2> remnants = blockFit.Panels;
				List<DottedLine> cutLines = blockFit.Fittings;
				// Block 3 holds lying pieces in columns longSide wide, so it is divided into
				// longSide columns (Option2); the turned cases switch to Option1.
				Order division = DivideRegionEvenly(longSide, Lock.Option2, blockRegion);
				if (block3.Width < block3.Height)
				{
					if (blockFit.Level == 12 || blockFit.Level == 34)
					{
						blockRegion = new Panel2(origin, block3.Height, block3.Width);
						division = DivideRegionEvenly(longSide, Lock.Option1, blockRegion);
					}
				}
				if (block3.Width > block3.Height)
				{
					if (blockFit.Level == 56 || blockFit.Level == 78)
					{
						blockRegion = new Panel2(origin, block3.Height, block3.Width);
						division = DivideRegionEvenly(longSide, Lock.Option1, blockRegion);
					}
				}
				cutLines.AddRange(division.Fittings);
				List<Panel2> cells = division.Panels;
				PieceMatcher.RemovePiecesPresentIn(blockPieces3, pieces);
				result = new CutPlan(remnants, cells, cutLines, blockPieces3, region);
			}
			else if (chosen.Code == "tkghep4")
			{
				Panel2 blockRegion = new Panel2(origin, block4.Width, block4.Height);
				Frame blockFit = EvaluateFit(block4, region);
				List<Panel2> remnants = blockFit.Panels;
				List<DottedLine> cutLines = blockFit.Fittings;
				// Block 4 holds standing pieces in columns shortSide wide, so it is divided into
				// shortSide columns; the turned cases switch to rows.
				Order division = DivideRegionEvenly(shortSide, Lock.Option2, blockRegion);
				if (block4.Width < block4.Height)
				{
					if (blockFit.Level == 12 || blockFit.Level == 34)
					{
						blockRegion = new Panel2(origin, block4.Height, block4.Width);
						division = DivideRegionEvenly(shortSide, Lock.Option1, blockRegion);
					}
				}
				if (block4.Width > block4.Height)
				{
					if (blockFit.Level == 56 || blockFit.Level == 78)
					{
						blockRegion = new Panel2(origin, block4.Height, block4.Width);
						division = DivideRegionEvenly(shortSide, Lock.Option1, blockRegion);
					}
				}
				cutLines.AddRange(division.Fittings);
				List<Panel2> cells = division.Panels;
				PieceMatcher.RemovePiecesPresentIn(blockPieces4, pieces);
				result = new CutPlan(remnants, cells, cutLines, blockPieces4, region);
			}
			return result;
		}

		/// <summary>
		/// Looks for pieces that share, within a tolerance, the long or short side of piece, so
		/// they can be cut side by side from one block. rowSizes gathers the other side of every
		/// piece with one side near longSide; columnSizes does the same around shortSide.
		/// CuttingOptimizer picks a subset of sizes, and the block they form is placed with
		/// EvaluateFit and sliced into strips. The CutPlan holds remnants, strips or block cell,
		/// cut lines and the extracted pieces; null means no usable group.
		/// </summary>
		public static CutPlan SearchPlan(Component piece, List<Component> pieces, Panel2 region)
		{
			// The tolerance is side / divisor, with divisor stepping 10, 8, 6 so it widens on each
			// retry. A longSide of 500 gives tolerances 50, 62 and 83 under integer division.
			int divisor = 10;
			Point origin = region.Geometry.TopLeft;
			int longSide = piece.LongSide;
			int shortSide = piece.ShortSide;
			while (true)
			{
				CutPlan plan = new CutPlan();
				int longTolerance = longSide / divisor;
				int shortTolerance = shortSide / divisor;
				List<float> rowSizes = new List<float>();
				foreach (Component item in pieces)
				{
					// An item counts toward the row by either side. If piece is in the list, it
					// matches here by its LongSide and adds its ShortSide. The item != piece guard
					// applies only to the ShortSide branch.
					if (longSide - longTolerance <= item.LongSide & item.LongSide <= longSide + longTolerance)
					{
						rowSizes.Add(item.ShortSide);
					}
					else if (longSide - longTolerance <= item.ShortSide & item.ShortSide <= longSide + longTolerance && item != piece)
					{
						rowSizes.Add(item.LongSide);
					}
				}
				List<float> columnSizes = new List<float>();
				foreach (Component item in pieces)
				{
					// An item with both sides inside the tolerance adds its ShortSide. Otherwise,
					// whichever single side is near shortSide decides which other side it adds.
					if (shortSide - shortTolerance <= item.ShortSide & item.ShortSide <= shortSide + shortTolerance & shortSide - shortTolerance <= item.LongSide & item.LongSide <= shortSide + shortTolerance)
					{
						columnSizes.Add(item.ShortSide);
					}
					else if (shortSide - shortTolerance <= item.ShortSide & item.ShortSide <= shortSide + shortTolerance)
					{
						columnSizes.Add(item.LongSide);
					}
					else if (shortSide - shortTolerance <= item.LongSide & item.LongSide <= shortSide + shortTolerance && item != piece)
					{
						columnSizes.Add(item.ShortSide);
					}
				}
				// Stops widening when either list's sizes sum to the region's LongSide, when every
				// piece qualified for one list, or, on the divisor 6 pass, once a list has two
				// sizes. & binds tighter than ||, so each divisor test pairs with its count test.
				if (rowSizes.Sum() >= region.LongSide || columnSizes.Sum() >= region.LongSide || pieces.Count == rowSizes.Count || pieces.Count == columnSizes.Count || divisor == 6 & rowSizes.Count >= 2 || divisor == 6 & columnSizes.Count >= 2)
				{
					// With both lists usable, the row and column blocks are compared by
					// EvaluateFit ratio. null is returned here only when both chosen subsets are a
					// single size.
					if (rowSizes.Count >= 2 & columnSizes.Count >= 2)
					{
						List<float> rowSubset = CuttingOptimizer.PickBestSubset(rowSizes, region.LongSide, region.ShortSide);
						// The row block is the chosen sizes summed along one side, with longSide
						// across the other.
						Component rowBlock = new Component((int)rowSubset.Sum(), longSide, "ghep");
						Frame rowFit = EvaluateFit(rowBlock, region);
						List<float> columnSubset = CuttingOptimizer.PickBestSubset(columnSizes, region.LongSide, region.ShortSide);
						Component columnBlock = new Component((int)columnSubset.Sum(), shortSide, "ghep");
						Frame columnFit = EvaluateFit(columnBlock, region);
						if (rowSubset.Count == 1 & columnSubset.Count == 1)
						{
							return null;
						}
						if (rowFit.Ratio >= columnFit.Ratio)
						{
							// Extraction first runs on a copy, only to learn the tallest matched
							// piece, whose Height becomes the block depth. The call on pieces
							// itself comes later, once the rebuilt block is known to fit.
							List<Component> candidates = new List<Component>();
							candidates.AddRange(pieces);
							List<Component> rowPieces = PieceMatcher.ExtractPiecesByRow(longSide, longTolerance, rowSubset, candidates);
							rowPieces = rowPieces.OrderByDescending(o => o.Height).ToList();
							int blockHeight = rowPieces[0].Height;
							rowBlock = new Component((int)rowSubset.Sum(), blockHeight, "ghep");
							rowFit = EvaluateFit(rowBlock, region);
							if (rowFit.Area > 0)
							{
								Panel2 blockRegion = new Panel2();
								Order strips = new Order();
								// The block region is laid the way EvaluateFit placed it: LongSide
								// along X for levels 12 and 34, along Y for 56 and 78. The strips
								// then each span the side equal to the block depth, and the sizes
								// stack along the other side.
								if (rowFit.Level == 12 || rowFit.Level == 34)
								{
									blockRegion = new Panel2(origin, rowBlock.LongSide, rowBlock.ShortSide);
									strips = SliceStrip(rowSubset, Lock.Option2, blockRegion);
									if (blockRegion.Width == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option1, blockRegion);
									}
									if (blockRegion.Height == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option2, blockRegion);
									}
								}
								if (rowFit.Level == 56 || rowFit.Level == 78)
								{
									blockRegion = new Panel2(origin, rowBlock.ShortSide, rowBlock.LongSide);
									strips = SliceStrip(rowSubset, Lock.Option1, blockRegion);
									if (blockRegion.Width == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option1, blockRegion);
									}
									if (blockRegion.Height == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option2, blockRegion);
									}
								}
								List<Panel2> remnants = rowFit.Panels;
								List<DottedLine> cutLines = rowFit.Fittings;
								// Guards the case where strips is still the default Order because
								// no SliceStrip call ran.
								if (strips.Fittings != null)
								{
									cutLines.AddRange(strips.Fittings);
								}
								List<Panel2> cells = strips.Panels;
								rowPieces = PieceMatcher.ExtractPiecesByRow(longSide, longTolerance, rowSubset, pieces);
								plan = new CutPlan(remnants, cells, cutLines, rowPieces, region);
							}
							else
							{
								return null;
							}
						}
						else
						{
							// The column branch does not slice; the whole block region is the
							// single cell handed on.
							List<Component> candidates = new List<Component>();
							candidates.AddRange(pieces);
							List<Component> columnPieces = PieceMatcher.ExtractPiecesByColumn(shortSide, shortTolerance, columnSubset, candidates);
							columnPieces = columnPieces.OrderByDescending(o => o.Height).ToList();
							int blockHeight = columnPieces[0].Height;
							columnBlock = new Component((int)columnSubset.Sum(), blockHeight, "ghep");
							columnFit = EvaluateFit(columnBlock, region);
							if (columnFit.Area > 0)
							{
								Panel2 blockRegion = new Panel2();
								if (columnFit.Level == 12 || columnFit.Level == 34)
								{
									blockRegion = new Panel2(origin, columnBlock.LongSide, columnBlock.ShortSide);
								}
								if (columnFit.Level == 56 || columnFit.Level == 78)
								{
									blockRegion = new Panel2(origin, columnBlock.ShortSide, columnBlock.LongSide);
								}
								List<Panel2> remnants = columnFit.Panels;
								List<DottedLine> cutLines = columnFit.Fittings;
								List<Panel2> cells = new List<Panel2> {blockRegion};
								columnPieces = PieceMatcher.ExtractPiecesByColumn(shortSide, shortTolerance, columnSubset, pieces);
								plan = new CutPlan(remnants, cells, cutLines, columnPieces, region);
							}
							else
							{
								return null;
							}
						}
					}
					// Only the row list is usable. The flow matches the row branch above, but a
					// single-size subset returns null straight away.
					if (rowSizes.Count >= 2 & columnSizes.Count < 2)
					{
						List<float> rowSubset = CuttingOptimizer.PickBestSubset(rowSizes, region.LongSide, region.ShortSide);
						if (rowSubset.Count == 1)
						{
							return null;
						}
						else
						{
							List<Component> candidates = new List<Component>();
							candidates.AddRange(pieces);
							List<Component> rowPieces = PieceMatcher.ExtractPiecesByRow(longSide, longTolerance, rowSubset, candidates);
							rowPieces = rowPieces.OrderByDescending(o => o.Height).ToList();
							int blockHeight = rowPieces[0].Height;
							Component rowBlock = new Component((int)rowSubset.Sum(), blockHeight, "ghep");
							Frame rowFit = EvaluateFit(rowBlock, region);
							if (rowFit.Area > 0)
							{
								Panel2 blockRegion = new Panel2();
								Order strips = new Order();
								if (rowFit.Level == 12 || rowFit.Level == 34)
								{
									blockRegion = new Panel2(origin, rowBlock.LongSide, rowBlock.ShortSide);
									if (blockRegion.Width == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option1, blockRegion);
									}
									if (blockRegion.Height == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option2, blockRegion);
									}
								}
								if (rowFit.Level == 56 || rowFit.Level == 78)
								{
									blockRegion = new Panel2(origin, rowBlock.ShortSide, rowBlock.LongSide);
									if (blockRegion.Width == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option1, blockRegion);
									}
									if (blockRegion.Height == blockHeight)
									{
										strips = SliceStrip(rowSubset, Lock.Option2, blockRegion);
									}
								}
								List<Panel2> remnants = rowFit.Panels;
								List<Panel2> cells = strips.Panels;
								List<DottedLine> cutLines = rowFit.Fittings;
								if (strips.Fittings != null)
								{
									cutLines.AddRange(strips.Fittings);
								}
								rowPieces = PieceMatcher.ExtractPiecesByRow(longSide, longTolerance, rowSubset, pieces);
								plan = new CutPlan(remnants, cells, cutLines, rowPieces, region);
							}
							else
							{
								return null;
							}
						}
					}
					// Only the column list is usable. If the column block does not fit, plan stays
					// the empty CutPlan.
					if (rowSizes.Count < 2 & columnSizes.Count >= 2)
					{
						List<float> columnSubset = CuttingOptimizer.PickBestSubset(columnSizes, region.LongSide, region.ShortSide);
						if (columnSubset.Count == 1)
						{
							return null;
						}
						else
						{
							List<Component> candidates = new List<Component>();
							candidates.AddRange(pieces);
							List<Component> columnPieces = PieceMatcher.ExtractPiecesByColumn(shortSide, shortTolerance, columnSubset, candidates);
							columnPieces = columnPieces.OrderByDescending(o => o.Height).ToList();
							int blockHeight = columnPieces[0].Height;
							Component columnBlock = new Component((int)columnSubset.Sum(), blockHeight, "ghep");
							Frame columnFit = EvaluateFit(columnBlock, region);
							if (columnFit.Area > 0)
							{
								Panel2 blockRegion = new Panel2();
								if (columnFit.Level == 12 || columnFit.Level == 34)
								{
									blockRegion = new Panel2(origin, columnBlock.LongSide, columnBlock.ShortSide);
								}
								if (columnFit.Level == 56 || columnFit.Level == 78)
								{
									blockRegion = new Panel2(origin, columnBlock.ShortSide, columnBlock.LongSide);
								}
								List<Panel2> remnants = columnFit.Panels;
								List<DottedLine> cutLines = columnFit.Fittings;
								List<Panel2> cells = new List<Panel2> {blockRegion};
								columnPieces = PieceMatcher.ExtractPiecesByColumn(shortSide, shortTolerance, columnSubset, pieces);
								plan = new CutPlan(remnants, cells, cutLines, columnPieces, region);
							}
						}
					}
					// Also reached when neither list has two sizes, in which case the empty
					// CutPlan is returned, not null.
					return plan;
				}
				else
				{
					// No group yet: give up with at most one piece or after the divisor 6 pass,
					// otherwise widen the tolerance and retry.
					if (pieces.Count <= 1)
					{
						return null;
					}
					else
					{
						if (divisor > 6)
						{
							divisor -= 2;
						}
						else
						{
							return null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Cuts region into consecutive strips whose thicknesses are sizes, in order: Option1
		/// stacks full-width strips along Y, Option2 full-height strips along X. A cut line sits at
		/// each boundary between strips, so n sizes give n strips and n − 1 lines. Example, Option1
		/// at (0,0), width 500, sizes 120, 80, 100: strips start at Y 0, 120 and 200, with lines at
		/// 120 and 200. Sizes are truncated to int, and an empty list gives no strips.
		/// </summary>
		public static Order SliceStrip(List<float> sizes, Lock direction, Panel2 region)
		{
			Order result = new Order();
			Point origin = region.Geometry.TopLeft;
			int regionWidth = region.Width;
			int regionHeight = region.Height;
			if (direction == Lock.Option1)
			{
				int offset = 0;
				List<DottedLine> cutLines = new List<DottedLine>();
				List<Panel2> strips = new List<Panel2>();
				var index = 0;
				while (true)
				{
					if (index < sizes.Count)
					{
						if (index == 0)
						{
							Panel2 firstStrip = new Panel2(origin, regionWidth, (int)sizes[0]);
							strips.Add(firstStrip);
						}
						else
						{
							// offset accumulates the sizes of the strips before this one, so strip
							// i starts at the sum of sizes 0 to i − 1.
							offset = offset + (int)sizes[index - 1];
							Point lineStart = new Point(origin.X, origin.Y + offset);
							Point lineEnd = new Point(origin.X + regionWidth, origin.Y + offset);
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines.Add(cutLine);
							Panel2 strip = new Panel2(lineStart, regionWidth, (int)sizes[index]);
							strips.Add(strip);
						}
						index++;
					}
					else
						break;
				}
				result = new Order(strips, cutLines, 0, direction);
			}
			if (direction == Lock.Option2)
			{
				int offset = 0;
				List<DottedLine> cutLines = new List<DottedLine>();
				List<Panel2> strips = new List<Panel2>();
				var index = 0;
				while (true)
				{
					if (index < sizes.Count)
					{
						if (index == 0)
						{
							Panel2 firstStrip = new Panel2(origin, (int)sizes[0], regionHeight);
							strips.Add(firstStrip);
						}
						else
						{
							offset = offset + (int)sizes[index - 1];
							Point lineStart = new Point(origin.X + offset, origin.Y);
							Point lineEnd = new Point(origin.X + offset, origin.Y + regionHeight);
							DottedLine cutLine = new DottedLine(lineStart, lineEnd);
							cutLines.Add(cutLine);
							Panel2 strip = new Panel2(lineStart, (int)sizes[index], regionHeight);
							strips.Add(strip);
						}
						index++;
					}
					else
						break;
				}
				result = new Order(strips, cutLines, 0, direction);
			}
			return result;
		}

		/// <summary>
		/// Splits region into equal cells of thickness size: Option1 gives regionHeight / size
		/// full-width rows, Option2 gives regionWidth / size full-height columns. Any remainder is
		/// left out. Height 650 with size 200 gives three rows at 0, 200 and 400, lines at 200 and
		/// 400, and 50 uncovered.
		/// </summary>
		public static Order DivideRegionEvenly(int size, Lock direction, Panel2 region)
		{
			Order result = new Order();
			Point origin = region.Geometry.TopLeft;
			int regionWidth = region.Width;
			int regionHeight = region.Height;
			if (direction == Lock.Option1)
			{
				int rows = regionHeight / size;
				List<Panel2> cells = new List<Panel2>();
				List<DottedLine> cutLines = new List<DottedLine>();
				for (int row = 0; row < rows; row++)
				{
					Point lineStart = new Point(origin.X, origin.Y + row * size);
					Point lineEnd = new Point(origin.X + regionWidth, origin.Y + row * size);
					Panel2 cell = new Panel2(lineStart, regionWidth, size);
					cells.Add(cell);
					// The first cell starts at the region's own edge, so it needs no cut line.
					if (row != 0)
					{
						DottedLine cutLine = new DottedLine(lineStart, lineEnd);
						cutLines.Add(cutLine);
					}
				}
				result = new Order(cells, cutLines, 0, direction);
			}
			if (direction == Lock.Option2)
			{
				int columns = regionWidth / size;
				List<Panel2> cells = new List<Panel2>();
				List<DottedLine> cutLines = new List<DottedLine>();
				for (int column = 0; column < columns; column++)
				{
					Point lineStart = new Point(origin.X + column * size, origin.Y);
					Point lineEnd = new Point(origin.X + column * size, origin.Y + regionHeight);
					Panel2 cell = new Panel2(lineStart, size, regionHeight);
					cells.Add(cell);
					if (column != 0)
					{
						DottedLine cutLine = new DottedLine(lineStart, lineEnd);
						cutLines.Add(cutLine);
					}
				}
				result = new Order(cells, cutLines, 0, direction);
			}
			return result;
		}

		/// <summary>
		/// Main placer. Each pass either finds an exact fit or picks the piece and region with the
		/// best group plan: PackStrips when CountMatchingPieces reports four or more, otherwise
		/// SearchPlan, with a plain area share as the last resort. That plan is committed, and its
		/// pieces and cells are queued for FillRegions. Once the loop ends, one single-piece
		/// placement is made through CommitFit and the method recurses while something still fits.
		/// Returns plan with Pieces and Dimensions set to the leftover lists.
		/// </summary>
		public static CuttingPlan PlaceBlocks(List<Component> pieces, List<Panel2> regions, CuttingPlan plan)
		{
			// Pieces and cells taken by the last group plan wait here. They are drained at the top
			// of the next pass before any break, so both are empty when the loop exits.
			List<Component> pendingPieces = new List<Component>();
			List<Panel2> pendingRegions = new List<Panel2>();
			float bestRatio = 0;
			Component bestPiece;
			Panel2 bestRegion;
			Frame bestFit;
			// finished marks exits that already handled the last piece; exactFound marks an exact
			// fit that is committed after the loop.
			bool finished = false;
			bool exactFound = false;
			while (true)
			{
				bestRatio = 0;
				bestPiece = new Component();
				bestRegion = new Panel2();
				bestFit = new Frame();
				if (pendingPieces.Count > 0)
				{
					// Pieces FillRegions could not place go back to pieces, and its leftover
					// regions join regions.
					ProjectItems filled = FillRegions(pendingPieces, pendingRegions);
					plan.Stock.AddRange(filled.Frames);
					plan.Strips.AddRange(filled.Panels);
					regions.AddRange(filled.Sheets);
					pieces.AddRange(pendingPieces);
					pendingPieces = new List<Component>();
					pendingRegions = new List<Panel2>();
				}
				if (pieces.Count == 0)
				{
					finished = true;
					break;
				}
				// With one piece left, a region it fills exactly is preferred, else the highest
				// ratio. No recursion follows.
				if (pieces.Count == 1)
				{
					bool found = false;
					foreach (Panel2 region in regions)
					{
						Component single = pieces.First();
						Frame fit = EvaluateFit(single, region);
						if (fit.Fittings.Count == 0 & fit.Ratio == 1)
						{
							bestPiece = single;
							bestRegion = region;
							bestFit = fit;
							found = true;
							break;
						}
					}
					if (!found)
					{
						foreach (Panel2 region in regions)
						{
							Frame fit = EvaluateFit(pieces.First(), region);
							if (fit.Ratio > bestRatio)
							{
								bestRatio = fit.Ratio;
								bestPiece = pieces.First();
								bestRegion = region;
								bestFit = fit;
							}
						}
					}
					if (bestFit.Area > 0)
					{
						CommitFit(bestFit, bestPiece, bestRegion, pieces, regions, plan);
					}
					finished = true;
					break;
				}
				// Any exact fit ends the loop at once; it is committed after the loop, and the
				// recursive call resumes the search.
				foreach (Panel2 region in regions)
				{
					foreach (Component candidate in pieces)
					{
						Frame fit = EvaluateFit(candidate, region);
						if (fit.Fittings.Count == 0 & fit.Ratio == 1)
						{
							bestPiece = candidate;
							bestRegion = region;
							bestFit = fit;
							exactFound = true;
							break;
						}
					}
					if (exactFound)
					{
						break;
					}
				}
				if (exactFound)
					break;
				// Scoring runs every planner on a copy of pieces, so trial runs cannot change the
				// real list; only the winner is rerun on pieces.
				float bestScore = 0;
				var useBlock = false;
				foreach (Panel2 region in regions)
				{
					foreach (Component candidate in pieces)
					{
						Frame fit = EvaluateFit(candidate, region);
						if (fit.Area > 0)
						{
							List<Component> snapshot = pieces.ToList();
							int matching = PieceMatcher.CountMatchingPieces(candidate, snapshot);
							if (matching >= 4)
							{
								CutPlan blockPlan = PackStrips(matching, candidate, snapshot, region);
								if (blockPlan != null && blockPlan.Utilization > bestScore)
								{
									bestScore = blockPlan.Utilization;
									bestPiece = candidate;
									bestRegion = region;
									bestFit = fit;
									useBlock = true;
								}
							}
							else
							{
								CutPlan stripPlan = SearchPlan(candidate, snapshot, region);
								if (stripPlan != null)
								{
									if (stripPlan.Utilization > bestScore)
									{
										bestScore = stripPlan.Utilization;
										bestPiece = candidate;
										bestRegion = region;
										bestFit = fit;
										useBlock = false;
									}
								}
								else
								{
									// When SearchPlan finds no group, the score is the piece's
									// share of the region's area.
									if (candidate.Area / region.Area > bestScore)
									{
										bestScore = candidate.Area / region.Area;
										bestPiece = candidate;
										bestRegion = region;
										bestFit = fit;
										useBlock = false;
									}
								}
							}
						}
					}
				}
				// Nothing scored above zero, so the single-piece placement after the loop takes
				// over.
				if (!(bestScore > 0))
					break;
				CutPlan chosenPlan = new CutPlan();
				if (!useBlock)
				{
					// The winning planner is rerun with pieces itself rather than a copy.
					chosenPlan = SearchPlan(bestPiece, pieces, bestRegion);
				}
				if (useBlock)
				{
					chosenPlan = PackStrips(PieceMatcher.CountMatchingPieces(bestPiece, pieces), bestPiece, pieces, bestRegion);
				}
				if (chosenPlan == null)
				{
					break;
				}
				// Remove then break keeps the foreach from stepping through the changed list.
				foreach (Panel2 region in regions)
				{
					if (region == bestRegion)
					{
						regions.Remove(region);
						break;
					}
				}
				// The plan's Panels go to plan.Strips and its Sheets become free regions. Its
				// Pieces and RemainingSheets are queued for FillRegions at the top of the next
				// pass.
				plan.Strips.AddRange(chosenPlan.Panels);
				regions.AddRange(chosenPlan.Sheets);
				if (chosenPlan.Pieces != null)
				{
					pendingPieces.AddRange(chosenPlan.Pieces);
				}
				if (chosenPlan.RemainingSheets != null)
				{
					pendingRegions.AddRange(chosenPlan.RemainingSheets);
				}
			}

			// Reached after an exact fit, a zero score or a null plan. Without an exact fit, the
			// highest-ratio piece and region is chosen. bestRatio is still 0 from the start of the
			// pass, so any positive ratio replaces what scoring left in bestFit.
			if (!finished)
			{
				if (!exactFound)
				{
					foreach (Panel2 region in regions)
					{
						foreach (Component candidate in pieces)
						{
							Frame fit = EvaluateFit(candidate, region);
							if (fit.Ratio > bestRatio)
							{
								bestRatio = fit.Ratio;
								bestPiece = candidate;
								bestRegion = region;
								bestFit = fit;
							}
						}
					}
				}
				if (bestFit.Area > 0)
				{
					CommitFit(bestFit, bestPiece, bestRegion, pieces, regions, plan);
				}
				// The recursive call shares pieces, regions and plan, so its changes land in the
				// same objects and its return value can be ignored.
				bool canContinue = false;
				foreach (Component candidate in pieces)
				{
					foreach (Panel2 region in regions)
					{
						if (PieceMatcher.CanFitIn(candidate, region))
						{
							canContinue = true;
							break;
						}
					}
					if (canContinue)
					{
						break;
					}
				}
				if (canContinue)
				{
					PlaceBlocks(pieces, regions, plan);
				}
			}
			plan.Pieces = pieces;
			plan.Dimensions = regions;
			return plan;
		}

		/// <summary>
		/// Simpler placer with no grouping; sheet is used only for its ShortSide. Each call places
		/// at most one piece, trying in order: a region some piece fills exactly; the longest
		/// piece, if longer than the sheet's short side, in a region it fills with ratio 1; any
		/// piece with ratio 1 and exactly one cut; else the highest ratio. It then recurses over
		/// the same lists and plan while any piece still fits some region.
		/// </summary>
		public static CuttingPlan PlaceBlocksFallback(List<Component> pieces, List<Panel2> regions, Panel2 sheet, CuttingPlan plan)
		{
			float bestRatio = 0;
			Component bestPiece = new Component();
			Panel2 bestRegion = new Panel2();
			Frame bestFit = new Frame();
			if (pieces.Count != 0)
			{
				// With one piece left, an exact fit is preferred, else the highest ratio. No
				// recursion follows.
				if (pieces.Count == 1)
				{
					bool found = false;
					foreach (Panel2 region in regions)
					{
						Component single = pieces.First();
						Frame fit = EvaluateFit(single, region);
						if (fit.Fittings.Count == 0 & fit.Ratio == 1)
						{
							bestPiece = single;
							bestRegion = region;
							bestFit = fit;
							found = true;
							break;
						}
					}
					if (!found)
					{
						foreach (Panel2 region in regions)
						{
							Frame fit = EvaluateFit(pieces.First(), region);
							if (fit.Ratio > bestRatio)
							{
								bestRatio = fit.Ratio;
								bestPiece = pieces.First();
								bestRegion = region;
								bestFit = fit;
							}
						}
					}
					if (bestFit.Area > 0)
					{
						CommitFit(bestFit, bestPiece, bestRegion, pieces, regions, plan);
					}
				}
				else if (pieces.Count >= 2)
				{
					bool found = false;
					foreach (Panel2 region in regions)
					{
						foreach (Component candidate in pieces)
						{
							Frame fit = EvaluateFit(candidate, region);
							if (fit.Fittings.Count == 0 & fit.Ratio == 1)
							{
								bestPiece = candidate;
								bestRegion = region;
								bestFit = fit;
								found = true;
								break;
							}
						}
						if (found)
						{
							break;
						}
					}
					if (!found)
					{
						// Sorting reorders the caller's list in place, so pieces removed by
						// CommitFit come off that same list, and the plan's Pieces get it too.
						List<Component> sorted = pieces.OrderByDescending(o => o.LongSide).ToList();
						pieces.Clear();
						pieces.AddRange(sorted);
						// Only the longest piece, now first in the list, is tried in this step.
						if (pieces[0].LongSide > sheet.ShortSide)
						{
							foreach (Panel2 region in regions)
							{
								if (PieceMatcher.CanFitIn(pieces[0], region))
								{
									Frame fit = EvaluateFit(pieces[0], region);
									if (fit.Ratio == 1)
									{
										bestPiece = pieces[0];
										bestRegion = region;
										bestFit = fit;
										found = true;
										break;
									}
								}
							}
						}
					}
					if (!found)
					{
						foreach (Panel2 region in regions)
						{
							foreach (Component candidate in pieces)
							{
								Frame fit = EvaluateFit(candidate, region);
								// Every single-cut case in EvaluateFit has its partner remnant at
								// zero size and so a ratio of 1. This test therefore picks a piece
								// spanning a region's full width or height.
								if (fit.Fittings.Count == 1 & fit.Ratio == 1)
								{
									bestPiece = candidate;
									bestRegion = region;
									bestFit = fit;
									found = true;
									break;
								}
							}
							if (found)
							{
								break;
							}
						}
					}
					if (!found)
					{
						foreach (Panel2 region in regions)
						{
							foreach (Component candidate in pieces)
							{
								Frame fit = EvaluateFit(candidate, region);
								if (fit.Ratio > bestRatio)
								{
									bestRatio = fit.Ratio;
									bestPiece = candidate;
									bestRegion = region;
									bestFit = fit;
								}
							}
						}
					}
					if (bestFit.Area > 0)
					{
						CommitFit(bestFit, bestPiece, bestRegion, pieces, regions, plan);
					}
					bool canContinue = false;
					foreach (Component candidate in pieces)
					{
						foreach (Panel2 region in regions)
						{
							if (PieceMatcher.CanFitIn(candidate, region))
							{
								canContinue = true;
								break;
							}
						}
						if (canContinue)
						{
							break;
						}
					}
					if (canContinue)
					{
						PlaceBlocksFallback(pieces, regions, sheet, plan);
					}
				}
			}
			// With no pieces, the lists are returned unchanged.
			plan.Pieces = pieces;
			plan.Dimensions = regions;
			return plan;
		}

		/// <summary>
		/// Records one placement: the frame goes to plan.Stock and its cut lines to plan.Strips.
		/// The first matching piece and region are removed, and the frame's remnants are added to
		/// regions. Each remove-then-break loop stops enumerating right after changing its list,
		/// which keeps the foreach from throwing. A piece or region not found in its list is left
		/// alone.
		/// </summary>
		public static void CommitFit(Frame fit, Component piece, Panel2 region, List<Component> pieces, List<Panel2> regions, CuttingPlan plan)
		{
			plan.Stock.Add(fit);
			plan.Strips.AddRange(fit.Fittings.ToList());
			foreach (Component item in pieces)
			{
				if (item == piece)
				{
					pieces.Remove(piece);
					break;
				}
			}
			foreach (Panel2 item in regions)
			{
				if (item == region)
				{
					regions.Remove(region);
					break;
				}
			}
			regions.AddRange(fit.Panels.ToList());
		}

		/// <summary>
		/// Picks a plan for the whole sheet. PlaceBlocks runs on the full sheet first. Unless its
		/// usage is exactly 1, both placers are then run on each Order whose Quantity matches a
		/// piece side or twice one, starting from that order's Panels instead of the sheet. Usage
		/// is TotalRemnantSize of the placed frames over the sheet area, and MaxDimension and
		/// SecondLargestDimension of the leftover regions also decide. A winning order's Fittings
		/// are added to the plan's Strips.
		/// </summary>
		public static CuttingPlan BestLayout(List<Component> pieces, Panel2 sheet, List<Order> orders)
		{
			// Every run gets its own copies of pieces and regions, because CommitFit removes
			// placed pieces and used regions from the lists it is given.
			CuttingPlan firstPlan = PlaceBlocks(pieces.ToList(), new List<Panel2> {sheet}, new CuttingPlan());
			float firstUsage = (PieceMatcher.TotalRemnantSize(firstPlan.Stock) / sheet.Area);
			CuttingPlan bestPlan = firstPlan;
			float bestUsage = firstUsage;
			float bestMax = PieceMatcher.MaxDimension(firstPlan.Dimensions);
			float bestSecond = PieceMatcher.SecondLargestDimension(firstPlan.Dimensions);
			if (bestUsage != 1)
			{
				List<Order> matchingOrders = new List<Order>();
				foreach (Order order in orders)
				{
					foreach (Component piece in pieces)
					{
						// Example: a 300 by 120 piece matches orders with Quantity 300, 120, 600
						// or 240. Each order is added once, on the first piece that matches it.
						if (piece.LongSide == order.Quantity || piece.ShortSide == order.Quantity || 2 * piece.LongSide == order.Quantity || 2 * piece.ShortSide == order.Quantity)
						{
							matchingOrders.Add(order);
							break;
						}
					}
				}
				// The first plan left pieces over. An order that places everything wins only with
				// a larger largest leftover; one that does not wins on higher usage.
				if (firstPlan.Pieces.Count > 0 & bestUsage != 1)
				{
					foreach (Order order in matchingOrders)
					{
						if (bestUsage != 1)
						{
							// Placed pieces are removed from remaining, so an empty list
							// afterwards means every piece was placed.
							List<Component> remaining = pieces.ToList();
							CuttingPlan candidate = PlaceBlocks(remaining, order.Panels.ToList(), new CuttingPlan());
							float usage = (PieceMatcher.TotalRemnantSize(candidate.Stock) / sheet.Area);
							if (remaining.Count == 0)
							{
								float maxDimension = PieceMatcher.MaxDimension(candidate.Dimensions);
								if (maxDimension > bestMax)
								{
									bestMax = maxDimension;
									bestUsage = usage;
									bestPlan = candidate;
									bestPlan.Strips.AddRange(order.Fittings.ToList());
								}
							}
							else if (usage > bestUsage)
							{
								bestUsage = usage;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
						}
						else
							break;
						// The fallback placer gets the same order on a fresh copy and can replace
						// a winner set just above.
						if (bestUsage != 1)
						{
							List<Component> remaining = pieces.ToList();
							CuttingPlan candidate = PlaceBlocksFallback(remaining, order.Panels.ToList(), sheet, new CuttingPlan());
							float usage = (PieceMatcher.TotalRemnantSize(candidate.Stock) / sheet.Area);
							if (remaining.Count == 0)
							{
								float maxDimension = PieceMatcher.MaxDimension(candidate.Dimensions);
								if (maxDimension > bestMax)
								{
									bestMax = maxDimension;
									bestUsage = usage;
									bestPlan = candidate;
									bestPlan.Strips.AddRange(order.Fittings.ToList());
								}
							}
							else if (usage > bestUsage)
							{
								bestUsage = usage;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
						}
						else
							break;
					}
				}
				// The first plan placed everything. An order must also place everything with the
				// same number of frames, and wins on a larger largest leftover or, when equal, a
				// larger second largest. bestUsage is not updated here, so every matching order is
				// tried.
				if (firstPlan.Pieces.Count == 0 & bestUsage != 1)
				{
					foreach (Order order in matchingOrders)
					{
						if (bestUsage != 1)
						{
							CuttingPlan candidate = PlaceBlocks(pieces.ToList(), order.Panels.ToList(), new CuttingPlan());
							float maxDimension = PieceMatcher.MaxDimension(candidate.Dimensions);
							float secondDimension = PieceMatcher.SecondLargestDimension(candidate.Dimensions);
							if (maxDimension > bestMax & candidate.Pieces.Count == 0 & candidate.Stock.Count == firstPlan.Stock.Count)
							{
								bestMax = maxDimension;
								bestSecond = secondDimension;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
							else if (maxDimension == bestMax & candidate.Pieces.Count == 0 & candidate.Stock.Count == firstPlan.Stock.Count && secondDimension > bestSecond)
							{
								bestMax = maxDimension;
								bestSecond = secondDimension;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
						}
						else
							break;
						if (bestUsage != 1)
						{
							CuttingPlan candidate = PlaceBlocksFallback(pieces.ToList(), order.Panels.ToList(), sheet, new CuttingPlan());
							float maxDimension = PieceMatcher.MaxDimension(candidate.Dimensions);
							float secondDimension = PieceMatcher.SecondLargestDimension(candidate.Dimensions);
							if (maxDimension > bestMax & candidate.Pieces.Count == 0 & candidate.Stock.Count == firstPlan.Stock.Count)
							{
								bestMax = maxDimension;
								bestSecond = secondDimension;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
							else if (maxDimension == bestMax & candidate.Pieces.Count == 0 & candidate.Stock.Count == firstPlan.Stock.Count && secondDimension > bestSecond)
							{
								bestMax = maxDimension;
								bestSecond = secondDimension;
								bestPlan = candidate;
								bestPlan.Strips.AddRange(order.Fittings.ToList());
							}
						}
						else
							break;
					}
				}
			}
			return bestPlan;
		}
	}
}
