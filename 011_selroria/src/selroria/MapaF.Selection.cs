/*
 * Draws a map layer's shapes onto a graphics surface with the selected parts highlighted, builds a
 * selection by intersecting polygon queries across layers, fits the view to the selection's
 * extent, and clears the selection. OnSelectPartChange reads the shared fields Center, er, eo and
 * en to turn every shape coordinate into a pixel position. It paints all shapes of the layer in
 * the layer colour, then repaints the indices listed in SelectedParts in SelectedColor on top.
 * SelectedPartsByPartsTheme writes a new SelectedParts list and calls ZoomToSelect, which resets
 * BoudingBox and Center from the selected shapes' boxes before calling Reload.
 * ClearSelectPartsSelectedTheme empties SelectedParts in place and then either leaves refreshing
 * to the linked table or calls Reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;
using ShapeRW;
using MathLib;

namespace selroria
{
    public partial class MapaF : Control
    {
        /// <summary>
        /// Metodo para actualizar la seleccion
        /// </summary>
        /// <param name="tema">Tema</param>
        /// Seleccion selecciona todos los elementos del tema en despliegue
        public void OnSelectPartChange(int tema)
        {
            // The graphics taken from ef is kept in the field g for every drawing call below. It
            // is disposed at the end of this method, so g must be reassigned before anything draws
            // through it again.
            g = ef.Graphics;
            // layer0 is looked up directly by tema and supplies visibility, brush, point size and
            // line width. The shape data comes from the layer at index inl returned by
            // GetOrderLayer(tema), so style and geometry come from the same layer only when
            // GetOrderLayer maps tema to itself.
            MapLayer layer0 = SelectedMap.Layers[tema];
            float psize = 0;
            int inl=GetOrderLayer(tema);
            // A hidden layer skips all drawing, but the graphics is still disposed and the linked
            // tables are still refreshed after this block.
            if (layer0.Visible == true)
            {
                // psize is read only here, so points in both the base pass and the selection pass
                // use this layer's point diameter.
                psize = layer0.ShapeFile.puntozise;
                // Only shapefile layers are drawn; any other layer type falls through to the
                // cleanup at the end of the method.
                if (SelectedMap.Layers[inl].Type == MapLayerType.Shapefile)
                {
                    int tmehigh = 0;
                    // First pass: every shape of the layer is painted in the layer colour. The
                    // selection pass further down then paints the selected shapes over these, so
                    // this pass must run first.
                    var  swockup=SelectedMap.Layers[inl].ShapeFile.Layers;
                    foreach (var item in swockup)
                    {
                        //Puntos en pixels de las partes del elemento editado
                        PointF[] pointsPart = new PointF[0];
                        PointF[] pointsPartP = new PointF[0];
                        //Puntos a pintar con correcion de puntos
                        #region "Polígonos"
                        if (item.tipo == Shape_Tipo.Poligono)
                        {
                            // Multipart layout: limites[k] is the index in puntos where part k
                            // starts. Part k covers limites[k] up to limites[k+1]-1, and the last
                            // part runs to the end of puntos. For 10 points with partes = 2 and
                            // limites = {0, 6}, the loop below draws indices 0 to 5 and the tail
                            // block after it draws 6 to 9.
                            pointsPart = new PointF[item.poligono.puntos.Count()];
                            int a0 = pointsPart.Count();
                            int partes;
                            partes = item.poligono.partes;
                            int cpart = 0;
                            int clim = a0;
                            // pointsPart is sized for the whole shape and indexed by global point
                            // index. pointsPartP is reallocated for each part, indexed from zero,
                            // and is the array handed to FillPolygon.
                            int ini = item.poligono.limites[cpart];

                            // The loop handles every part except the last. A single-part polygon
                            // (partes = 1) skips it entirely and is drawn only by the tail block,
                            // which starts from clim = a0.
                            while (cpart < partes - 1)
                            {
                                clim = item.poligono.limites[cpart + 1];
                                ini = item.poligono.limites[cpart];
                                pointsPartP = new PointF[clim - ini];
                                // Copy pass: raw coordinates are narrowed to float and stored at
                                // their global index. The ini < a0 test stops the copy at the end
                                // of puntos even if a limit is larger.
                                while (ini < clim && ini < a0)
                                {
                                    pointsPart[ini].X = (float)item.poligono.puntos[ini].X;
                                    pointsPart[ini].Y = (float)item.poligono.puntos[ini].Y;
                                    ini++;
                                }
                                // ini is rewound to the part start because the copy pass advanced
                                // it to clim, and the transform pass must read the same range
                                // again.
                                ini = item.poligono.limites[cpart];
                                int pini=0;
                                while (ini < clim && ini < a0)
                                {
                                    // Pixel transform: X is (x - Center.X) * |er| + eo / 2 and Y
                                    // is (y - Center.Y) * er + en / 2. With Center = (100, 50), er
                                    // = 2, eo = 800 and en = 600, the point (110, 45) lands at
                                    // (420, 290). Only Y keeps the sign of er, so a negative er
                                    // mirrors the vertical axis while X is unchanged.
                                    pointsPartP[pini].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) + 
                                        eo / 2);
                                    pointsPartP[pini].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er + 
                                        en / 2);
                                    pini++;
                                    ini++;
                                }

                                // Each part is filled and then outlined in black as its own
                                // polygon, in stored order, so a later part paints over an earlier
                                // one where they overlap.
                                g.FillPolygon(layer0.ColorLayer, pointsPartP);
                                g.DrawPolygon(Pens.Black ,pointsPartP);
                                cpart++;
                            }
                            // Tail block for the last part: clim is reset to the total point
                            // count, so the final part runs from limites[cpart], where cpart is
                            // now partes - 1, to the end of puntos.
                            clim = a0;
                            ini = item.poligono.limites[cpart];
                            pointsPartP = new PointF[clim - ini];
                            while (ini < clim && ini < a0)
                            {
                                pointsPart[ini].X = (float)item.poligono.puntos[ini].X;
                                pointsPart[ini].Y = (float)item.poligono.puntos[ini].Y;
                                ini++;
                            }
                            ini = item.poligono.limites[cpart];
                            int ppini = 0;
                            while (ini < clim && ini < a0)
                            {
                                pointsPartP[ppini].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) + 
                                    eo / 2);
                                pointsPartP[ppini].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er + 
                                    en / 2);
                                ppini++;
                                ini++;
                            }

                            // The last part gets the same fill and black outline as the parts
                            // drawn inside the loop.
                            g.FillPolygon(layer0.ColorLayer, pointsPartP);
                            g.DrawPolygon(Pens.Black, pointsPartP);
                        }
                        // Only X and Y are read from poligonoZ, so the Z values have no effect on
                        // what is drawn. The part walk and pixel transform match the Poligono
                        // branch above.
                        if (item.tipo == Shape_Tipo.PolygonZ)
                        {
                            //Procede de manera similar que los polígonos conla diferencia de que tiene coordenada Z
                            pointsPart = new PointF[item.poligonoZ.puntos.Count()];
                            int a0z = pointsPart.Count();
                            int partesz;
                            partesz = item.poligonoZ.partes;
                            int cpartz = 0;
                            int climz = a0z;
                            int iniz = item.poligonoZ.limites[cpartz];
                            while (cpartz < partesz - 1)
                            {
                                climz = item.poligonoZ.limites[cpartz + 1];
                                iniz = item.poligonoZ.limites[cpartz];
                                pointsPartP = new PointF[climz - iniz];
                                while (iniz < climz && iniz < a0z)
                                {
                                    pointsPart[iniz].X = (float)item.poligonoZ.puntos[iniz].X;
                                    pointsPart[iniz].Y = (float)item.poligonoZ.puntos[iniz].Y;
                                    iniz++;
                                }
                                // Rewound for the same reason as in the Poligono branch: the copy
                                // loop left iniz at climz.
                                iniz = item.poligonoZ.limites[cpartz];
                                int pinii= 0;
                                while (iniz < climz && iniz < a0z)
                                {
                                    pointsPartP[pinii].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pinii].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                        en / 2);
                                    pinii++;
                                    iniz++;
                                }
                                g.FillPolygon(layer0.ColorLayer, pointsPartP);
                                g.DrawPolygon(Pens.Black, pointsPartP);
                                cpartz++;
                            }
                            // As for plain polygons, the last part of a PolygonZ shape runs from
                            // its start limit to the total point count.
                            climz = a0z;
                            iniz = item.poligonoZ.limites[cpartz];
                            pointsPartP = new PointF[climz - iniz];
                            while (iniz < climz && iniz < a0z)
                            {
                                pointsPart[iniz].X = (float)item.poligonoZ.puntos[iniz].X;
                                pointsPart[iniz].Y = (float)item.poligonoZ.puntos[iniz].Y;
                                iniz++;
                            }
                            iniz = item.poligonoZ.limites[cpartz];
                            int piniz = 0;
                            while (iniz < climz && iniz < a0z)
                            {
                                pointsPartP[piniz].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[piniz].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                    en / 2);
                                piniz++;
                                iniz++;
                            }
                            g.FillPolygon(layer0.ColorLayer, pointsPartP);
                            g.DrawPolygon(Pens.Black, pointsPartP);
                        }
                        #endregion
                        //Las línes
                        #region "Líneas"
                        if (item.tipo == Shape_Tipo.PolyLine)
                        { 
                            // Polylines walk their parts the same way as polygons, but they are
                            // stroked instead of filled, using integer points built from the
                            // transformed coordinates.
                            pointsPart = new PointF[item.plinea.puntos.Count()];
                            int a0 = pointsPart.Count();
                            int part;
                            part = item.plinea.partes;
                            int cpart = 0;
                            int clim = a0;
                            // dasp mirrors pointsPartP as integer Points. It is reallocated for
                            // each part, so DrawLines receives exactly that part's vertices.
                            Point[] dasp= new Point[0];
                            int ini = item.plinea.limites[cpart];
                            while (cpart < part - 1)
                            {
                                clim = item.plinea.limites[cpart + 1];
                                ini = item.plinea.limites[cpart];
                                pointsPartP = new PointF[clim - ini];
                                dasp=new Point[clim-ini];
                                while (ini < clim && ini < a0)
                                {
                                    pointsPart[ini].X = (float)item.plinea.puntos[ini].X;
                                    pointsPart[ini].Y = (float)item.plinea.puntos[ini].Y;
                                    ini++;
                                }
                                int pini=0;
                                ini = item.plinea.limites[cpart];

                                while (ini < clim && ini < a0)
                                {
                                    pointsPartP[pini].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pini].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er +
                                        en / 2);
                                    // Convert.ToInt32 on a float rounds to the nearest integer,
                                    // with halves going to the even value: 420.5 becomes 420 and
                                    // 421.5 becomes 422. Lines are therefore placed on whole
                                    // pixels, while polygons keep fractional PointF positions.
                                    dasp[pini].X=Convert.ToInt32(pointsPartP[pini].X);
                                    dasp[pini].Y=Convert.ToInt32(pointsPartP[pini].Y);
                                    pini++;
                                    ini++;
                                }
                                // A new pen is created for every part from the layer brush, with
                                // the layer's plinezise as width, so all lines of the layer share
                                // one width.
                                Pen psen = new Pen(layer0.ColorLayer,(float)layer0.ShapeFile.plinezise);
                                g.DrawLines(psen, dasp);

                                cpart++;
                            }
                            // Last polyline part: from limites[cpart] to the end of puntos, drawn
                            // like the parts inside the loop.
                            clim = a0;
                            ini = item.plinea.limites[cpart];
                            pointsPartP = new PointF[clim - ini];
                            dasp = new Point[clim - ini];
                            while (ini < clim && ini < a0)
                            {
                                pointsPart[ini].X = (float)item.plinea.puntos[ini].X;
                                pointsPart[ini].Y = (float)item.plinea.puntos[ini].Y;
                                ini++;
                            }
                            int pini0=0;
                            ini = item.plinea.limites[cpart];
                            while (ini < clim && ini < a0)
                            {
                                pointsPartP[pini0].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[pini0].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er +
                                    en / 2);
                                dasp[pini0].X = Convert.ToInt32(pointsPartP[pini0].X);
                                dasp[pini0].Y = Convert.ToInt32(pointsPartP[pini0].Y);
                                pini0++;
                                ini++;
                            }
                            Pen pseno = new Pen(layer0.ColorLayer,(float) layer0.ShapeFile.plinezise);
                            g.DrawLines(pseno, dasp);
                             
                        }
                        #endregion
                        //Líneas con coordenada Z
                        #region "PolylineZ"
                        if (item.tipo == Shape_Tipo.PolyLineZ)
                        {
                            pointsPart = new PointF[item.plineaZ.puntos.Count()];
                            int a0 = pointsPart.Count();
                            int part;
                            part = item.plineaZ.partes;
                            int cpart = 0;
                            int clim = a0;
                            Point[] dasp = new Point[0];
                            // A single-part PolyLineZ skips the loop below and is stroked entirely
                            // by the tail block.
                            int ini = item.plineaZ.limites[cpart];
                            while (cpart < part - 1)
                            {
                                clim = item.plineaZ.limites[cpart + 1];
                                ini = item.plineaZ.limites[cpart];
                                pointsPartP = new PointF[clim - ini];
                                dasp = new Point[clim - ini];
                                while (ini < clim && ini < a0)
                                {
                                    pointsPart[ini].X = (float)item.plineaZ.puntos[ini].X;
                                    pointsPart[ini].Y = (float)item.plineaZ.puntos[ini].Y;
                                    ini++;
                                }
                                int pini = 0;
                                ini = item.plineaZ.limites[cpart];

                                while (ini < clim && ini < a0)
                                {
                                    pointsPartP[pini].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pini].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er +
                                        en / 2);
                                    dasp[pini].X = Convert.ToInt32(pointsPartP[pini].X);
                                    dasp[pini].Y = Convert.ToInt32(pointsPartP[pini].Y);
                                    pini++;
                                    ini++;
                                }
                                Pen psen2 = new Pen(layer0.ColorLayer,(float)layer0.ShapeFile.plinezise);
                                g.DrawLines(psen2, dasp);

                                cpart++;
                            }
                            // Last PolyLineZ part runs from its start limit to the total point
                            // count.
                            clim = a0;
                            ini = item.plineaZ.limites[cpart];
                            pointsPartP = new PointF[clim - ini];
                            dasp = new Point[clim - ini];
                            while (ini < clim && ini < a0)
                            {
                                pointsPart[ini].X = (float)item.plineaZ.puntos[ini].X;
                                pointsPart[ini].Y = (float)item.plineaZ.puntos[ini].Y;
                                ini++;
                            }
                            int pini0 = 0;
                            ini = item.plineaZ.limites[cpart];
                            while (ini < clim && ini < a0)
                            {
                                pointsPartP[pini0].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[pini0].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[ini].Y) - Center.Y) * er +
                                    en / 2);
                                dasp[pini0].X = Convert.ToInt32(pointsPartP[pini0].X);
                                dasp[pini0].Y = Convert.ToInt32(pointsPartP[pini0].Y);
                                pini0++;
                                ini++;
                            }
                            Pen psen0 = new Pen(layer0.ColorLayer, (float)layer0.ShapeFile.plinezise);
                            g.DrawLines(psen0, dasp);

                        }
                        #endregion
                        //Puntos
						#region "Point"
                        if (item.tipo == Shape_Tipo.Point)
                        {
                            // Points go through ff and fg instead of the inline transform used for
                            // the other shape types. The circle is centred on the result by
                            // shifting it left and up by half of psize: psize = 6 at (420, 290)
                            // fills a 6 by 6 box starting at (417, 287).
                            PointF pin;
                            pin = new PointF();
                            pin.X = (float)ff(item.punto.X);
                            pin.Y = (float)fg(item.punto.Y);
                            g.FillEllipse(layer0.ColorLayer, pin.X-psize/2f,pin.Y-psize/2,psize,psize);
                        }
						#endregion
                        tmehigh++;
                    }
                    // Second pass: each index in SelectedParts picks a shape from the same layer
                    // and repaints it in SelectedColor over the first pass. A duplicate index
                    // repaints the same shape again with the same result.
                    foreach (var  j in SelectedMap.Layers[inl].SelectedParts)
                    {
                        PointF[] pointsPart = new PointF[0];
                        PointF[] pointsPartP = new PointF[0];
                        // SelectedParts holds positions in ShapeFile.Layers of layer inl, so
                        // indices are only meaningful for the layer they were built for.
                        var shape = SelectedMap.Layers[inl].ShapeFile.Layers[j];
                        //Puntos en pixels de las partes del elemento editado
                        #region "Poligono"
                        //Puntos a pintar con correcion de puntos
                        if (shape.tipo == Shape_Tipo.Poligono)
                        {
                            pointsPart = new PointF[shape.poligono.puntos.Count()];
                            int ai = pointsPart.Count();
                            int parts = shape.poligono.partes;
                            int cpart = 0;
                            int clim = ai;
                            int iniz = shape.poligono.limites[cpart];
                            while (cpart < parts - 1)
                            {
                                clim = shape.poligono.limites[cpart + 1];
                                iniz = shape.poligono.limites[cpart];
                                pointsPartP = new PointF[clim - iniz];
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPart[iniz].X = (float)shape.poligono.puntos[iniz].X;
                                    pointsPart[iniz].Y = (float)shape.poligono.puntos[iniz].Y;
                                    iniz++;
                                }
                                iniz = shape.poligono.limites[cpart];
                                int pinii= 0;
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPartP[pinii].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pinii].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                        en / 2);
                                    pinii++;
                                    iniz++;
                                }

                                // Because the geometry and transform match the first pass, the
                                // selected fill covers the earlier layer-coloured fill exactly.
                                g.FillPolygon(SelectedColor, pointsPartP);
                                g.DrawPolygon(Pens.Black, pointsPartP);
                                cpart++;
                            }
                            clim = ai;
                            iniz = shape.poligono.limites[cpart];
                            pointsPartP = new PointF[clim - iniz];
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPart[iniz].X = (float)shape.poligono.puntos[iniz].X;
                                pointsPart[iniz].Y = (float)shape.poligono.puntos[iniz].Y;
                                iniz++;
                            }
                            iniz = shape.poligono.limites[cpart];
                            int ppini= 0;
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPartP[ppini].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[ppini].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                    en / 2);
                                ppini++;
                                iniz++;
                            }

                            g.FillPolygon(SelectedColor, pointsPartP);
                            g.DrawPolygon(Pens.Black, pointsPartP);
                        }
                        //Poligonos con coordenada Z
                        if (shape.tipo == Shape_Tipo.PolygonZ)
                        {
                            pointsPart = new PointF[shape.poligonoZ.puntos.Count()];
                            int ai = pointsPart.Count();
                            int parts = shape.poligonoZ.partes;
                            int cpart = 0;
                            int clim = ai;
                            int iniz = shape.poligonoZ.limites[cpart];
                            while (cpart < parts - 1)
                            {
                                clim = shape.poligonoZ.limites[cpart + 1];
                                iniz = shape.poligonoZ.limites[cpart];
                                pointsPartP = new PointF[clim - iniz];
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPart[iniz].X = (float)shape.poligonoZ.puntos[iniz].X;
                                    pointsPart[iniz].Y = (float)shape.poligonoZ.puntos[iniz].Y;
                                    iniz++;
                                }
                                iniz = shape.poligonoZ.limites[cpart];
                                int pinii= 0;
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPartP[pinii].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pinii].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                        en / 2);
                                    pinii++;
                                    iniz++;
                                }

                                g.FillPolygon(SelectedColor, pointsPartP);
                                g.DrawPolygon(Pens.Black, pointsPartP);
                                cpart++;
                            }
                            clim = ai;
                            iniz = shape.poligonoZ.limites[cpart];
                            pointsPartP = new PointF[clim - iniz];
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPart[iniz].X = (float)shape.poligonoZ.puntos[iniz].X;
                                pointsPart[iniz].Y = (float)shape.poligonoZ.puntos[iniz].Y;
                                iniz++;
                            }
                            iniz = shape.poligonoZ.limites[cpart];
                            int ppini= 0;
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPartP[ppini].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[ppini].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                    en / 2);
                                ppini++;
                                iniz++;
                            }

                            g.FillPolygon(SelectedColor, pointsPartP);
                            g.DrawPolygon(Pens.Black, pointsPartP);
                        }
                        #endregion
						#region "Linea"
                        // Selected polylines use SelectedColor for the pen but keep the layer's
                        // plinezise width, so highlighted lines are exactly as thick as unselected
                        // ones and cover them completely.
                        if (shape.tipo == Shape_Tipo.PolyLine)
                        {
                            pointsPart = new PointF[shape.plinea.puntos.Count()];
                            int ai = pointsPart.Count();
                            int di;
                            di = shape.plinea.partes;
                            int cpart = 0;
                            int clim = ai;
                            Point[] points=new Point[0];
                            int iniz = shape.plinea.limites[cpart];
                            while (cpart < di - 1)
                            {
                                clim = shape.plinea.limites[cpart + 1];
                                iniz = shape.plinea.limites[cpart];
                                pointsPartP = new PointF[clim - iniz];
                                points=new Point[clim-iniz];
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPart[iniz].X = (float)shape.plinea.puntos[iniz].X;
                                    pointsPart[iniz].Y = (float)shape.plinea.puntos[iniz].Y;
                                    iniz++;
                                }
                                iniz = shape.plinea.limites[cpart];
                                int pinii= 0;
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPartP[pinii].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pinii].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                        en / 2);
                                    // Rounding matches the first pass, so the selected stroke lies
                                    // on the same pixels as the original one.
                                    points[pinii].X=Convert.ToInt32(pointsPartP[pinii].X);
                                    points[pinii].Y=Convert.ToInt32(pointsPartP[pinii].Y);
                                    pinii++;
                                    iniz++;
                                }
                                Pen gen=new Pen(SelectedColor,(float) layer0.ShapeFile.plinezise);
                                g.DrawLines(gen, points);
                                cpart++;
                            }
                            clim = ai;
                            iniz = shape.plinea.limites[cpart];
                            pointsPartP = new PointF[clim - iniz];
                            points = new Point[clim - iniz];
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPart[iniz].X = (float)shape.plinea.puntos[iniz].X;
                                pointsPart[iniz].Y = (float)shape.plinea.puntos[iniz].Y;
                                iniz++;
                            }
                            iniz = shape.plinea.limites[cpart];
                            int ppinii=0;
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPartP[ppinii].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[ppinii].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                    en / 2);
                                points[ppinii].X=Convert.ToInt32(pointsPartP[ppinii].X);
                                points[ppinii].Y=Convert.ToInt32(pointsPartP[ppinii].Y);
                                ppinii++;
                                iniz++;
                            }
                            Pen genu = new Pen(SelectedColor,(float) layer0.ShapeFile.plinezise);
                            g.DrawLines(genu,points );

                        }
                        //Las líneas con coordenada Z
                        if (shape.tipo == Shape_Tipo.PolyLineZ)
                        {
                            pointsPart = new PointF[shape.plineaZ.puntos.Count()];
                            int ai = pointsPart.Count();
                            int di;
                            di = shape.plineaZ.partes;
                            int cpart = 0;
                            int clim = ai;
                            Point[] points = new Point[0];
                            int iniz = shape.plineaZ.limites[cpart];
                            while (cpart < di - 1)
                            {
                                clim = shape.plineaZ.limites[cpart + 1];
                                iniz = shape.plineaZ.limites[cpart];
                                pointsPartP = new PointF[clim - iniz];
                                points = new Point[clim - iniz];
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPart[iniz].X = (float)shape.plineaZ.puntos[iniz].X;
                                    pointsPart[iniz].Y = (float)shape.plineaZ.puntos[iniz].Y;
                                    iniz++;
                                }
                                iniz = shape.plineaZ.limites[cpart];
                                int pinii = 0;
                                while (iniz < clim && iniz < ai)
                                {
                                    pointsPartP[pinii].X =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                        eo / 2);
                                    pointsPartP[pinii].Y =
                                        (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                        en / 2);
                                    points[pinii].X = Convert.ToInt32(pointsPartP[pinii].X);
                                    points[pinii].Y = Convert.ToInt32(pointsPartP[pinii].Y);
                                    pinii++;
                                    iniz++;
                                }
                                Pen gen = new Pen(SelectedColor, (float)layer0.ShapeFile.plinezise);
                                g.DrawLines(gen, points);
                                cpart++;
                            }
                            clim = ai;
                            iniz = shape.plineaZ.limites[cpart];
                            pointsPartP = new PointF[clim - iniz];
                            points = new Point[clim - iniz];
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPart[iniz].X = (float)shape.plineaZ.puntos[iniz].X;
                                pointsPart[iniz].Y = (float)shape.plineaZ.puntos[iniz].Y;
                                iniz++;
                            }
                            iniz = shape.plineaZ.limites[cpart];
                            int ppinii = 0;
                            while (iniz < clim && iniz < ai)
                            {
                                pointsPartP[ppinii].X =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].X) - Center.X) * Math.Abs(er) +
                                    eo / 2);
                                pointsPartP[ppinii].Y =
                                    (float)Convert.ToDouble((Convert.ToDouble(pointsPart[iniz].Y) - Center.Y) * er +
                                    en / 2);
                                points[ppinii].X = Convert.ToInt32(pointsPartP[ppinii].X);
                                points[ppinii].Y = Convert.ToInt32(pointsPartP[ppinii].Y);
                                ppinii++;
                                iniz++;
                            }
                            Pen genu = new Pen(SelectedColor, (float)layer0.ShapeFile.plinezise);
                            g.DrawLines(genu, points);

                        }
                        #endregion
						#region "Point"
                        // Selected points are redrawn at the same centre and diameter as in the
                        // first pass, so SelectedColor fully covers the original circle.
                        if (shape.tipo ==Shape_Tipo.Point)
                        {
                            PointF pin;
                            pin = new PointF();
                            pin.X = (float)ff(shape.punto.X);
                            pin.Y = (float)fg(shape.punto.Y);
                            g.FillEllipse(SelectedColor, pin.X - psize / 2f, pin.Y - psize / 2f, psize, psize);
                        }
						#endregion
                    }
                }
            }
            // g is disposed whether or not anything was drawn, because this line sits outside the
            // visibility and layer-type checks.
            g.Dispose();
            // Both tables are optional and are skipped when null. They are refreshed after drawing
            // so that any view of the selection matches SelectedParts.
            if(Tabla != null)
            {
                ((Control)Tabla).Refresh();
            }
            if (TablaSeleccion != null)
            {
                ((Control)TablaSeleccion).Refresh();
            }
        }
        /// <summary>
        /// Función opara seleccionar las capas usando todos los elementos de cada una
        /// </summary>
        /// <param name="tuplas">Lista de tuplas</param>
        /// <param name="capa">Número de capa a seleccionar</param>
        public void SelectedPartsByPartsTheme(List<Tuple<int, int>> tuplas, int capa)
        {
            // Each tuple pairs Item1, an index into the shapes of layer capa, with Item2, a layer
            // index. The shapefile of layer Item2 runs SelectPolygon against that shape, and the
            // resulting index lists are intersected, so only indices returned by every query
            // survive.
            var TemaObjetivo = SelectedMap.Layers[capa];
            // There is one slot per tuple. With an empty tuple list the array has length 0, none
            // of the branches below runs, and trsel stays an empty list.
            var Selecciones = new List<int>[tuplas.Count];
            int i = 0;
            // The queries run in parallel, and each body claims the next free slot through
            // Interlocked.Increment, so no two bodies write the same slot. Slots fill in
            // completion order rather than tuple order. The intersection holds the same values
            // either way, but the order of trsel follows whichever list landed in slot 0.
            Parallel.ForEach(tuplas, it =>
            {
                var a1 = TemaObjetivo.ShapeFile.Layers[it.Item1];
                var ge = SelectedMap
                    .Layers[it.Item2].ShapeFile;
                Selecciones[System.Threading.Interlocked.Increment(ref i) - 1] = ge.SelectPolygon(a1);
            });

            var trsel = new List<int>();
            
            // A single query's result is used as is, with no filtering, and becomes the selection
            // list itself.
            if (tuplas.Count == 1)
            {
                trsel = Selecciones[0];
            }
            else if (tuplas.Count == 2)
            {
                // Two queries: values from slot 0 are kept when slot 1 also contains them.
                // Duplicates in slot 0 survive as duplicates.
                var tem = Selecciones[0];
                trsel = (from conu in tem
                         where Selecciones[1].Contains(conu)
                         select conu).ToList();
            }
            else if (tuplas.Count > 2)
            {
                // Example: slots {1,2,3,5}, {2,3,4} and {5,3,2} give {2,3} after this first filter
                // and stay {2,3} after the loop. Each Contains is a linear scan, so the cost grows
                // with the product of the list sizes.
                trsel = (from x4 in Selecciones[0]
                         where Selecciones[1].Contains(x4)
                         select x4).ToList();
                // Each further slot narrows the running result. An empty intermediate result stays
                // empty through every later step.
                for (int inl2 = 2; inl2 < Selecciones.Length; inl2++)
                {
                    trsel = (from sd2 in trsel
                                 where Selecciones[inl2].Contains(sd2)
                                 select sd2).ToList();
                }
            }

            // The result replaces the list of SelectedMap.SelectedLayer, which is not looked up
            // through capa. capa only picks the layer whose shapes drive the queries.
            SelectedMap.SelectedLayer.SelectedParts = trsel;
            // ZoomToSelect returns at once on an empty result, so an empty intersection leaves the
            // view unchanged while the tables are still refreshed.
            ZoomToSelect();
            if (Tabla != null)
            {
                ((Control)Tabla).Refresh();
            }
            if (TablaSeleccion != null)
            {
                ((Control)TablaSeleccion).Refresh();
            }
        }
        /// <summary>
        /// Función para hacer zoom
        /// </summary>
        public void ZoomToSelect()
        {
            // With nothing selected, the method returns before touching look, BoudingBox or
            // Center.
            if (SelectedMap.SelectedLayer.SelectedParts.Count < 1)
            {
                return;
            }
            // look is true only while the new extent is computed and is set back to false just
            // before Reload.
            look = true;
            //Extents a seleccionar y objetos de selección
            List<double> temp_x = new List<double>();
            List<double> temp_y = new List<double>();
            // conv counts entries in SelectedParts, duplicates included, so the single-shape
            // widening below applies only when the list has exactly one entry. A list such as [4,
            // 4] gives conv = 2 and is not widened.
            int conv = 0;
            foreach(var s in SelectedMap.SelectedLayer.SelectedParts)
            {
                conv++;
                // Each shape adds its Xmax then its Xmin, and its Ymax then its Ymin. For one
                // shape, temp_x[0] is Xmax and temp_x[1] is Xmin, which is the pair the test below
                // compares.
                temp_x.Add(SelectedMap.SelectedLayer.ShapeFile.Layers[s].BoudingBox.Xmax);
                temp_x.Add(SelectedMap.SelectedLayer.ShapeFile.Layers[s].BoudingBox.Xmin);
                temp_y.Add(SelectedMap.SelectedLayer.ShapeFile.Layers[s].BoudingBox.Ymax);
                temp_y.Add(SelectedMap.SelectedLayer.ShapeFile.Layers[s].BoudingBox.Ymin);
            }
            if (conv==1)
            {
            // A single shape with zero width or height, such as a point, would give a degenerate
            // box, so both values are nudged by 0.01% in opposite directions: 500 becomes 499.95
            // and 500.05. Max and Min are taken afterwards, so this also works for negative values
            // (-500 becomes -499.95 and -500.05). A value of exactly 0 stays 0, and that axis
            // keeps zero width.
            if (temp_x[0] == temp_x[1])
            {
                temp_x[0] = temp_x[0] * 0.9999;
                temp_x[1] = temp_x[1] * 1.0001;
            }
            if (temp_y[0] == temp_y[1])
            {
                temp_y[0] = temp_y[0] * 0.9999;
                temp_y[1] = temp_y[1] * 1.0001;
            }
            }
            // The extent spans all selected boxes. Boxes with x 100..200 and 250..300 and y
            // 50..150 and 80..120 give x 100..300 and y 50..150, so Center becomes (200, 100).
            double xmax0, xmin0, ymax0, ymin0;
            xmax0 = (double)temp_x.Max();
            xmin0 = (double)temp_x.Min();
            ymax0 = (double)temp_y.Max();
            ymin0 = (double)temp_y.Min();
            BoudingBox = new bounding(xmin0, xmax0, ymin0, ymax0);
            // Each sum is narrowed to float before halving. This is the same Center that
            // OnSelectPartChange subtracts from every coordinate before applying er.
            Center = new PointF((float)(xmax0 + xmin0) / 2f, (float)(ymax0 + ymin0) / 2f);
            look = false;
            Reload();
        }
        /// <summary>
        /// Limpia la selección de la capa en despliegue
        /// </summary>
        public void ClearSelectPartsSelectedTheme()
        {
            // A null SelectedLayer means nothing is cleared and nothing is refreshed or reloaded.
            if (SelectedMap.SelectedLayer != null)
            {
                // When a table is linked, it clears its own selection and TablaSeleccion is
                // refreshed when it is set; Reload is only called
                // when no table is linked.
                if (Tabla != null)
                {
                    // SelectedParts is cleared in place in both branches, so any code holding the
                    // same list object sees it empty as well.
                    SelectedMap.SelectedLayer.SelectedParts.Clear();
                    Tabla.ClearSelection();
                    if (TablaSeleccion != null)
                    {
                        TablaSeleccion.Refresh();
                    }
                }
                else
                {
                    SelectedMap.SelectedLayer.SelectedParts.Clear();
                    Reload();
                }
            }
        }
    }
}
