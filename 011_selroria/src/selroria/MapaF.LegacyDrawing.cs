using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MathLib;

namespace selroria
{
	public partial class MapaF : Control
	{
		/// <summary>
		/// Draws every visible shapefile layer onto the control. It first derives one scale factor
		/// for the whole map, then paints layers from the highest order position down to position
		/// 0, so the layer at position 0 is painted last and ends up on top. For each layer it
		/// draws every shape in it, followed by that layer's text tags. Each call creates a fresh
		/// this.g, disposes it at the end and then clears IsInUse.
		/// </summary>
		private void fp()
		{
			// ep and eq are the pixels per map unit that would fit the bounding box into 90% of
			// the width (eo) and height (en), times the zoom factor ek. Example: eo = 900, Xmin =
			// 0, Xmax = 100 and ek = 1 give 900 * 0.9 / (0 - 100) = -8.1. The subtraction is min
			// minus max, so the factor is negative whenever ek is positive.
			this.ep = (double)this.eo * 0.9 / (this.BoudingBox.Xmin - this.BoudingBox.Xmax) * this.ek * 1.0;
			this.eq = (double)this.en * 0.9 / (this.BoudingBox.Ymin - this.BoudingBox.Ymax) * this.ek * 1.0;
			this.er = 0.0;
			// The factor with the smaller magnitude is kept, so the box fits along both axes.
			// Continuing the example with en = 400 and a Y span of 50, eq = -7.2; |ep| = 8.1 is
			// larger, so er = -7.2. On a tie ep wins, because only the strict '>' test below
			// replaces it.
			bool widthLimits = Math.Abs(this.ep) <= Math.Abs(this.eq);
			if (widthLimits)
			{
				this.er = this.ep;
			}
			bool heightLimits = Math.Abs(this.ep) > Math.Abs(this.eq);
			if (heightLimits)
			{
				this.er = this.eq;
			}
			// this.g is shared with the point and tag drawing further down. Polygons and lines use
			// the separate graphics object created per layer instead.
			this.g = base.CreateGraphics();
			int layerCount = this.SelectedMap.Layers.Count;
			int layerIndex = 0;
			float pointSize = 0f;
			int order = layerCount;
			while (order > 0)
			{
				// Walking order from layerCount - 1 down to 0 paints back-to-front, because GDI+
				// draws later calls over earlier ones.
				layerIndex = this.GetLayer_byOrder(order - 1);
				MapaF.MapLayer mapLayer = this.SelectedMap.Layers[layerIndex];
				// The point size is read before the visibility test. It is used for point circles
				// and for offsetting tags away from their anchor.
				pointSize = mapLayer.ShapeFile.puntozise;
				bool visible = mapLayer.Visible;
				if (visible)
				{
					bool isShapefile = this.SelectedMap.Layers[layerIndex].Type == MapaF.MapLayerType.Shapefile;
					if (isShapefile)
					{
						int shapeIndex = 0;
						Graphics graphics = base.CreateGraphics();
						// SourceCopy and the high-speed settings trade blending and antialiasing
						// for drawing speed. Each shape overwrites the pixels below it.
						graphics.CompositingMode = CompositingMode.SourceCopy;
						graphics.InterpolationMode = InterpolationMode.Low;
						graphics.SmoothingMode = SmoothingMode.HighSpeed;
						bool isSelected = false;
						// The selected shape indexes are copied once per layer, so each shape's
						// membership test runs against this fixed array.
						int[] selectedParts = this.SelectedMap.Layers[layerIndex].SelectedParts.ToArray();
						while (shapeIndex < this.SelectedMap.Layers[layerIndex].ShapeFile.Layers.Length)
						{
							isSelected = Estadistica.Exist(selectedParts, shapeIndex);
							ShapeRW.Layer shape = this.SelectedMap.Layers[layerIndex].ShapeFile.Layers[shapeIndex];
							PointF[] points = new PointF[0];
							PointF[] screenPoints = new PointF[0];
							bool isPolygon = shape.tipo == ShapeRW.Shape_Tipo.Polygon;
							if (isPolygon)
							{
								// points holds the whole shape, while limites holds the starting
								// offset of each part. Each part is drawn as its own closed
								// polygon. Example: 10 points with limites [0, 4] and partes = 2
								// give part 0 = points 0..3 and part 1 = points 4..9.
								points = new PointF[shape.poligono.puntos.Count<ShapeRW.Point_>()];
								int pointCount = points.Count<PointF>();
								int partCount = shape.poligono.partes;
								int part = 0;
								int partEnd = pointCount;
								int i = shape.poligono.limites[part];
								while (part < partCount)
								{
									// A part ends where the next one starts, and the last part
									// ends at the total point count.
									if (part < partCount - 1)
									{
										partEnd = shape.poligono.limites[part + 1];
									}
									else
									{
										partEnd = pointCount;
									}
									i = shape.poligono.limites[part];
									screenPoints = new PointF[partEnd - i];
									while (i < pointCount && i < partEnd)
									{
										points[i].X = (float)shape.poligono.puntos[i].X;
										points[i].Y = (float)shape.poligono.puntos[i].Y;
										i++;
									}
									i = shape.poligono.limites[part];
									int j = 0;
									while (i < pointCount && i < partEnd)
									{
										// This is the map-to-screen transform: the offset from
										// Center is scaled and moved to the control's middle. X
										// uses |er|, while Y uses the signed er. With the usual
										// negative er, larger map Y lands higher on screen. With
										// er = -7.2, en = 400 and a point 10 units above Center.Y,
										// Y = 10 * -7.2 + 200 = 128.
										screenPoints[j].X = (float)Convert.ToDouble((Convert.ToDouble(points[i].X) - this.Center.X) * Math.Abs(this.er) + (double)this.eo / 2.0);
										screenPoints[j].Y = (float)Convert.ToDouble((Convert.ToDouble(points[i].Y) - this.Center.Y) * this.er + (double)this.en / 2.0);
										j++;
										i++;
									}
									bool fillSelected = isSelected;
									if (fillSelected)
									{
										// The fill colour depends on selection, but the outline is
										// always black.
										graphics.FillPolygon(this.SelectedColor, screenPoints);
									}
									else
									{
										graphics.FillPolygon(mapLayer.ColorLayer, screenPoints);
									}
									graphics.DrawPolygon(Pens.Black, screenPoints);
									part++;
								}
							}
							bool isPolygonZ = shape.tipo == ShapeRW.Shape_Tipo.PolygonZ;
							if (isPolygonZ)
							{
								// Same part-by-part polygon drawing as above, reading the
								// poligonoZ record. Only X and Y are used, so Z plays no part on
								// screen.
								points = new PointF[shape.poligonoZ.puntos.Count<ShapeRW.Point_>()];
								int pointCount = points.Count<PointF>();
								int partCount = shape.poligonoZ.partes;
								int part = 0;
								int partEnd = pointCount;
								int i = shape.poligonoZ.limites[part];
								while (part < partCount)
								{
									if (part < partCount - 1)
									{
										partEnd = shape.poligonoZ.limites[part + 1];
									}
									else
									{
										partEnd = pointCount;
									}
									i = shape.poligonoZ.limites[part];
									screenPoints = new PointF[partEnd - i];
									while (i < pointCount && i < partEnd)
									{
										points[i].X = (float)shape.poligonoZ.puntos[i].X;
										points[i].Y = (float)shape.poligonoZ.puntos[i].Y;
										i++;
									}
									i = shape.poligonoZ.limites[part];
									int j = 0;
									while (i < pointCount && i < partEnd)
									{
										screenPoints[j].X = (float)Convert.ToDouble((Convert.ToDouble(points[i].X) - this.Center.X) * Math.Abs(this.er) + (double)this.eo / 2.0);
										screenPoints[j].Y = (float)Convert.ToDouble((Convert.ToDouble(points[i].Y) - this.Center.Y) * this.er + (double)this.en / 2.0);
										j++;
										i++;
									}
									bool fillSelected = isSelected;
									if (fillSelected)
									{
										graphics.FillPolygon(this.SelectedColor, screenPoints);
									}
									else
									{
										graphics.FillPolygon(mapLayer.ColorLayer, screenPoints);
									}
									graphics.DrawPolygon(Pens.Black, screenPoints);
									part++;
								}
							}
							bool isPolyLine = shape.tipo == ShapeRW.Shape_Tipo.PolyLine;
							if (isPolyLine)
							{
								// Polylines are split into parts the same way as polygons. Each
								// part becomes an open line, not a filled area.
								points = new PointF[shape.plinea.puntos.Count<ShapeRW.Point_>()];
								int pointCount = points.Count<PointF>();
								int partCount = shape.plinea.partes;
								int part = 0;
								int partEnd = pointCount;
								Point[] linePoints = new Point[0];
								int i = shape.plinea.limites[part];
								while (part < partCount)
								{
									if (part < partCount - 1)
									{
										partEnd = shape.plinea.limites[part + 1];
									}
									else
									{
										partEnd = pointCount;
									}
									i = shape.plinea.limites[part];
									screenPoints = new PointF[partEnd - i];
									linePoints = new Point[partEnd - i];
									while (i < pointCount && i < partEnd)
									{
										points[i].X = (float)shape.plinea.puntos[i].X;
										points[i].Y = (float)shape.plinea.puntos[i].Y;
										i++;
									}
									i = shape.plinea.limites[part];
									int j = 0;
									while (i < pointCount && i < partEnd)
									{
										screenPoints[j].X = (float)Convert.ToDouble((Convert.ToDouble(points[i].X) - this.Center.X) * Math.Abs(this.er) + (double)this.eo / 2.0);
										screenPoints[j].Y = (float)Convert.ToDouble((Convert.ToDouble(points[i].Y) - this.Center.Y) * this.er + (double)this.en / 2.0);
										// DrawLines gets integer Points here. Convert.ToInt32
										// rounds each float to the nearest integer, with halves
										// going to the even value.
										linePoints[j].X = Convert.ToInt32(screenPoints[j].X);
										linePoints[j].Y = Convert.ToInt32(screenPoints[j].Y);
										j++;
										i++;
									}
									// The pen width comes from the shapefile's plinezise for both
									// normal and selected lines. Only the colour changes with
									// selection.
									Pen pen = new Pen(mapLayer.ColorLayer, (float)mapLayer.ShapeFile.plinezise);
									bool drawSelected = isSelected;
									if (drawSelected)
									{
										pen = new Pen(this.SelectedColor, (float)mapLayer.ShapeFile.plinezise);
									}
									graphics.DrawLines(pen, linePoints);
									part++;
								}
							}
							bool isPolyLineZ = shape.tipo == ShapeRW.Shape_Tipo.PolyLineZ;
							if (isPolyLineZ)
							{
								// Same open-line drawing as PolyLine, reading the plineaZ record
								// and ignoring Z.
								points = new PointF[shape.plineaZ.puntos.Count<ShapeRW.Point_>()];
								int pointCount = points.Count<PointF>();
								int partCount = shape.plineaZ.partes;
								int part = 0;
								int partEnd = pointCount;
								Point[] linePoints = new Point[0];
								int i = shape.plineaZ.limites[part];
								while (part < partCount)
								{
									if (part < partCount - 1)
									{
										partEnd = shape.plineaZ.limites[part + 1];
									}
									else
									{
										partEnd = pointCount;
									}
									i = shape.plineaZ.limites[part];
									screenPoints = new PointF[partEnd - i];
									linePoints = new Point[partEnd - i];
									while (i < pointCount && i < partEnd)
									{
										points[i].X = (float)shape.plineaZ.puntos[i].X;
										points[i].Y = (float)shape.plineaZ.puntos[i].Y;
										i++;
									}
									i = shape.plineaZ.limites[part];
									int j = 0;
									while (i < pointCount && i < partEnd)
									{
										screenPoints[j].X = (float)Convert.ToDouble((Convert.ToDouble(points[i].X) - this.Center.X) * Math.Abs(this.er) + (double)this.eo / 2.0);
										screenPoints[j].Y = (float)Convert.ToDouble((Convert.ToDouble(points[i].Y) - this.Center.Y) * this.er + (double)this.en / 2.0);
										linePoints[j].X = Convert.ToInt32(screenPoints[j].X);
										linePoints[j].Y = Convert.ToInt32(screenPoints[j].Y);
										j++;
										i++;
									}
									Pen pen = new Pen(mapLayer.ColorLayer, (float)mapLayer.ShapeFile.plinezise);
									bool drawSelected = isSelected;
									if (drawSelected)
									{
										pen = new Pen(this.SelectedColor, (float)mapLayer.ShapeFile.plinezise);
									}
									graphics.DrawLines(pen, linePoints);
									part++;
								}
							}
							bool isPoint = shape.tipo == ShapeRW.Shape_Tipo.Point;
							if (isPoint)
							{
								PointF location = default(PointF);
								// Point shapes are drawn on this.g, not on the per-layer graphics
								// object.
								location.X = (float)this.ff(shape.punto.X);
								location.Y = (float)this.fg(shape.punto.Y);
								bool fillSelected = isSelected;
								if (fillSelected)
								{
									// Subtracting half of pointSize on each axis centres a circle
									// of diameter pointSize on location.
									this.g.FillEllipse(this.SelectedColor, location.X - pointSize / 2f, location.Y - pointSize / 2f, pointSize, pointSize);
								}
								else
								{
									this.g.FillEllipse(mapLayer.ColorLayer, location.X - pointSize / 2f, location.Y - pointSize / 2f, pointSize, pointSize);
								}
							}
							shapeIndex++;
						}
						bool hasTags = mapLayer.tags.Count > 0;
						if (hasTags)
						{
							// tagIndex advances with each tag, so the n-th tag is paired with the
							// n-th shape of the layer.
							int tagIndex = 0;
							using (List<TagLayer>.Enumerator enumerator = mapLayer.tags.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									TagLayer tagLayer = enumerator.Current;
									ShapeRW.Layer tagShape = this.SelectedMap.Layers[layerIndex].ShapeFile.Layers[tagIndex];
									// The measured width and height drive every placement below.
									// For example, a label is centred horizontally by subtracting
									// half its width.
									float textWidth = this.g.MeasureString(tagLayer.Text, tagLayer.font).Width;
									float textHeight = this.g.MeasureString(tagLayer.Text, tagLayer.font).Height;
									bool isRandom = tagLayer.Aling == TagAling.Aleatorio;
									if (isRandom)
									{
										// For a random alignment, one enum name is picked and
										// parsed back into a value before placement. The alignment
										// is written back to tagLayer.Aling.
										string[] names = Enum.GetNames(typeof(TagAling));
										string name = names[RandomNumbers.RandomInt(0, names.Length - 1)];
										tagLayer.Aling = (TagAling)Enum.Parse(typeof(TagAling), name, true);
									}
									// Any alignment not matched by the tests below leaves position
									// at (0, 0).
									PointF position = default(PointF);
									bool below = tagLayer.Aling == TagAling.Abajo;
									if (below)
									{
										// Below: centred on the anchor and nudged right by the
										// width of one "_", then placed 0.1 of the text height
										// under the anchor.
										position = new PointF((float)(this.ff(tagLayer.Location.X) - textWidth / 2f + this.g.MeasureString("_", tagLayer.font).Width), (float)(this.fg(tagLayer.Location.Y) + 0.1f * textHeight));
									}
									bool above = tagLayer.Aling == TagAling.Arriba;
									if (above)
									{
										// Above: the text is raised by 0.8 of its height plus half
										// the point size, so it clears the point circle.
										position = new PointF((float)(this.ff(tagLayer.Location.X) - textWidth / 2f + this.g.MeasureString("_", tagLayer.font).Width), (float)(this.fg(tagLayer.Location.Y) - 0.8f * textHeight - mapLayer.ShapeFile.puntozise / 2f));
									}
									bool left = tagLayer.Aling == TagAling.Izquierda;
									if (left)
									{
										// Left: the whole text width plus half the point size is
										// placed left of the anchor, and the text is centred
										// vertically on it.
										position = new PointF((float)(this.ff(tagLayer.Location.X) - textWidth - mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) - textHeight / 2f));
									}
									bool right = tagLayer.Aling == TagAling.Derecha;
									if (right)
									{
										// Right: the text starts one "_" width plus half the point
										// size to the right of the anchor, centred vertically.
										position = new PointF((float)(this.ff(tagLayer.Location.X) + this.g.MeasureString("_", tagLayer.font).Width + mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) - textHeight / 2f));
									}
									bool leftAbove = tagLayer.Aling == TagAling.Izquierda_Arriba;
									if (leftAbove)
									{
										// The corner placements combine the horizontal offset of
										// Left or Right with the vertical offset of Above or
										// Below.
										position = new PointF((float)(this.ff(tagLayer.Location.X) - textWidth - mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) - 0.8f * textHeight - mapLayer.ShapeFile.puntozise / 2f));
									}
									bool rightAbove = tagLayer.Aling == TagAling.Derecha_Arriba;
									if (rightAbove)
									{
										position = new PointF((float)(this.ff(tagLayer.Location.X) + this.g.MeasureString("_", tagLayer.font).Width + mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) - 0.8f * textHeight - mapLayer.ShapeFile.puntozise / 2f));
									}
									bool leftBelow = tagLayer.Aling == TagAling.Izquierda_Abajo;
									if (leftBelow)
									{
										position = new PointF((float)(this.ff(tagLayer.Location.X) - textWidth - mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) + 0.1f * textHeight));
									}
									bool rightBelow = tagLayer.Aling == TagAling.Derecha_Abajo;
									if (rightBelow)
									{
										position = new PointF((float)(this.ff(tagLayer.Location.X) + this.g.MeasureString("_", tagLayer.font).Width + mapLayer.ShapeFile.puntozise / 2f), (float)(this.fg(tagLayer.Location.Y) + 0.1f * textHeight));
									}
									this.g.DrawString(tagLayer.Text, tagLayer.font, tagLayer.brush, position.X, position.Y, StringFormat.GenericDefault);
									tagIndex++;
								}
							}
						}
					}
				}
				order--;
			}
			// The shared graphics object is released here, and IsInUse is cleared only after every
			// layer has been drawn.
			this.g.Dispose();
			this.IsInUse = false;
		}

		/// <summary>
		/// A list of map projects belonging to one MapaF. SelectedIndex points at the active
		/// project.
		/// </summary>
		public class Mapas : List<MapaF.MapLayers>
		{
			/// <summary>
			/// The list always starts with one unnamed project, so it is never empty after
			/// construction.
			/// </summary>
			public Mapas(MapaF map)
			{
				this.mapa = map;
				this.order = new List<int>();
				this.AddMap(null);
			}

			/// <summary>
			/// Appends a project and makes it the selected one. If a tab control is attached, it is
			/// told about the new project.
			/// </summary>
			public void AddMap(string name = null)
			{
				bool noName = name == null;
				if (noName)
				{
					// A generated name counts from one. Example: with two projects already
					// present, the new one is named "Imported_Data3".
					name = "Imported_Data" + (base.Count + 1).ToString();
				}
				// The new project's Index is the count before the add, which is its position in
				// the list.
				base.Add(new MapaF.MapLayers(name, base.Count, null));
				this.SelectedIndex = base.Count - 1;
				bool hasTab = this.mapa.Tab != null;
				if (hasTab)
				{
					this.mapa.Tab.AddMap();
				}
			}

			public MapaF mapa;

			public int SelectedIndex;

			public List<int> order;
		}

		public partial class MapLayers
		{
			/// <summary>
			/// Files without the exact lowercase ".shp" extension are skipped, because the
			/// comparison is case-sensitive. Each accepted file is appended to the end of
			/// OrderLayers, so the draw order starts out equal to the load order.
			/// </summary>
			public MapLayers(string proyectName, int index, string[] files = null)
			{
				this.Index = index;
				this.ProyectName = proyectName;
				this.Layers = new List<MapaF.MapLayer>();
				this.OrderLayers = new List<int>();
				bool hasFiles = files != null;
				if (hasFiles)
				{
					foreach (string file in files)
					{
						string extension = new FileInfo(file).Extension;
						bool isShapefile = extension == ".shp";
						if (isShapefile)
						{
							this.Layers.Add(new MapaF.MapLayer(file, MapaF.MapLayerType.Shapefile));
							this.OrderLayers.Add(this.Layers.Count - 1);
						}
					}
				}
			}

			/// <summary>
			/// Loads a shapefile as a new layer. A missing file produces a message and adds
			/// nothing.
			/// </summary>
			public void AddLayer(string file)
			{
				int layerCount = this.Layers.Count<MapaF.MapLayer>();
				string extension = new FileInfo(file).Extension;
				bool missing = !new FileInfo(file).Exists;
				if (missing)
				{
					MessageBox.Show("Fitxategia ez da existitzen aukeratutako lekuan.");
				}
				else
				{
					try
					{
						// The new layer goes to index 0, so every existing layer index shifts up
						// by one. OrderLayers is rebuilt to match, with the new layer at order
						// position 0. Example: [1, 0] becomes [0, 2, 1].
						this.Layers.Insert(0, new MapaF.MapLayer(file, MapaF.MapLayerType.Shapefile));
						List<int> list = new List<int>();
						list.Add(0);
						using (List<int>.Enumerator enumerator = this.OrderLayers.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								int layerOrder = enumerator.Current;
								list.Add(layerOrder + 1);
							}
						}
						this.OrderLayers = list;
						int count = this.Layers.Count;
						bool isFirst = count == 1;
						// A layer is auto-selected only when the first layer has just been added.
						if (isFirst)
						{
							this.SelectedLayer = this.Layers[0];
							this.SelectedLayerIndex = 0;
						}
					}
					catch
					{
						MessageBox.Show("Eremua ez ezarri ondo");
					}
				}
			}

			/// <summary>
			/// Same insertion and renumbering as AddLayer(file). The difference is that a missing
			/// file is ignored without any message.
			/// </summary>
			public void AddLayer(string file, Color pc)
			{
				int layerCount = this.Layers.Count<MapaF.MapLayer>();
				string extension = new FileInfo(file).Extension;
				bool missing = !new FileInfo(file).Exists;
				if (!missing)
				{
					try
					{
						this.Layers.Insert(0, new MapaF.MapLayer(file, MapaF.MapLayerType.Shapefile));
						List<int> list = new List<int>();
						list.Add(0);
						using (List<int>.Enumerator enumerator = this.OrderLayers.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								int layerOrder = enumerator.Current;
								list.Add(layerOrder + 1);
							}
						}
						this.OrderLayers = list;
						int count = this.Layers.Count;
						bool isFirst = count == 1;
						if (isFirst)
						{
							this.SelectedLayer = this.Layers[0];
							this.SelectedLayerIndex = 0;
						}
					}
					catch
					{
						MessageBox.Show("Eremua ez ezarri ondo");
					}
				}
			}

			/// <summary>
			/// Removes by layer index, not by order position. The matching entry is dropped from
			/// OrderLayers and larger indexes are decremented, so the order stays a permutation of
			/// 0..Count-1. Example: removing layer 0 from order [2, 0, 1] gives [1, 0].
			/// </summary>
			public void RemoveLayer(int i)
			{
				this.Layers.RemoveAt(i);
				int j = 0;
				int count = this.Layers.Count;
				List<int> list = new List<int>();
				list = this.OrderLayers;
				this.OrderLayers = new List<int>();
				count = list.Count;
				while (j < count)
				{
					int layerOrder = list[j];
					bool isOther = layerOrder != i;
					if (isOther)
					{
						bool isAfter = layerOrder > i;
						if (isAfter)
						{
							this.OrderLayers.Add(layerOrder - 1);
						}
						else
						{
							this.OrderLayers.Add(layerOrder);
						}
					}
					j++;
				}
			}

			/// <summary>
			/// Removes the layer at order position i. This assumes OrderLayers has one entry per
			/// layer before the call.
			/// </summary>
			public void RemoveLayerByOrden(int i)
			{
				int layer = this.getlayer(i);
				this.Layers.RemoveAt(layer);
				int k = 0;
				// count is taken after the removal, so it is one less than the length of the old
				// order list.
				int count = this.Layers.Count;
				List<int> list = new List<int>();
				list = this.OrderLayers;
				this.OrderLayers = new List<int>();
				// Entries before position i are copied, with indexes above the removed layer
				// decremented.
				while (k < i)
				{
					this.OrderLayers.Add(list[k] > layer ? list[k] - 1 : list[k]);
					k++;
				}
				while (k < count)
				{
					// Reading list[k + 1] skips the removed position. Example: order [2, 0, 1]
					// with i = 1 removes layer 0, and the result is [1, 0].
					this.OrderLayers.Add(list[k + 1] > layer ? list[k + 1] - 1 : list[k + 1]);
					k++;
				}
			}

			/// <summary>
			/// Replaces both lists, leaving no layers and an empty order. SelectedLayer is not
			/// reset here.
			/// </summary>
			public void RemoveAllLayers()
			{
				this.Layers = new List<MapaF.MapLayer>();
				this.OrderLayers = new List<int>();
			}

			/// <summary>
			/// Maps an order position to an index in Layers.
			/// </summary>
			public int getlayer(int i)
			{
				int layer = this.OrderLayers[i];
				int result = layer;
				return result;
			}

			/// <summary>
			/// The reverse lookup: a linear search for the order position holding layer index i. If
			/// i is not found it returns 0, which cannot be told apart from a genuine position 0.
			/// </summary>
			public int getorder(int i)
			{
				int layer = 0;
				int j = 0;
				int order = 0;
				int count = this.Layers.Count;
				bool found = false;
				while (j < count)
				{
					layer = this.getlayer(j);
					bool matches = layer == i;
					if (matches)
					{
						found = true;
						order = j;
					}
					j++;
					bool stop = found;
					if (stop)
					{
						break;
					}
				}
				return order;
			}

			public string ProyectName;

			/// <summary>
			/// The layers in storage order. This list's indexes are the values kept in OrderLayers.
			/// </summary>
			public List<MapaF.MapLayer> Layers;

			/// <summary>
			/// OrderLayers[position] holds a layer index, where position 0 is the layer painted
			/// last, on top. The add and remove methods keep it in step with Layers.
			/// </summary>
			public List<int> OrderLayers;

			/// <summary>
			/// The project's position in its Mapas list at the time AddMap created it.
			/// </summary>
			public int Index;

			/// <summary>
			/// In this code, set only when AddLayer adds the first layer.
			/// </summary>
			public MapaF.MapLayer SelectedLayer;

			public int SelectedLayerIndex;
		}
	}
}
