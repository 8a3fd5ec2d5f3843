/*
 * Turns scattered 3D points into contour polylines and builds a CSpline from each one. The points
 * are triangulated, and each triangle is cut by horizontal planes spaced anchoZ apart, giving one
 * short LineZ piece per crossed triangle and level. For each level, the pieces are then chained:
 * GetFirstLine picks a start, GetNexLine finds the one piece that shares an endpoint, and
 * ConcatLine joins it, until nothing attaches. All point matching is exact PointF equality, which
 * works because GetInterpolPoint rounds to two decimals, so triangles on a shared edge give
 * identical points. GetNextZ drives both passes, and the second pass must replay the same sequence
 * so that level values compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MathLib;
using exartimata;
namespace Surface
{
  /// <summary>
  /// Has only static methods and no fields, so calls share no state; each GetSplines call builds
  /// its own triangulation and lists.
  /// </summary>
  public static class InterpolCSpline
  {

    /// <summary>
    /// Slices the triangulated surface at every level above the lowest z and up to the highest,
    /// removes duplicate pieces at each level, chains the rest and returns one CSpline per chain of
    /// at least two points; LimiteAutoInt and puntosporEjeX are passed through to CSpline
    /// unchanged.
    /// </summary>
    public static List<CSpline> GetSplinesHermit(Punto3D[] Puntos, double anchoZ, double LimiteAutoInt,int puntosporEjeX)
    {
      List<CSpline> SplinesReturn = new List<CSpline>();
      List<LineZ> AllLinesbyObjetct = new List<LineZ>();
      // Triangulates on the full point set, so every later piece is one triangle's cut through a
      // level.
      TriangulacionDelaunay v =new TriangulacionDelaunay(Puntos.ToList());
      List<Triangulacion> Result =  v.Triangular();
      List<double> ZValues = new List<double>();
      foreach (Punto3D p in Puntos)
        ZValues.Add((double)p.z);
      // Min and Max throw on an empty Puntos, so at least one point is required.
      double ZinitialValue =(double)ZValues.Min();
      double ZmaxValue = (double)ZValues.Max();
      // The first level lies strictly above the lowest z, so a plane never passes only through the
      // lowest vertex; with min 2.5 and anchoZ 2 the levels are 4, 6, 8 and so on.
      double zwork = GetNextZ(ZinitialValue, anchoZ);
    
      while (zwork <= ZmaxValue)//Proceso que busca todas las Lineas en Z de los triangulos
      {
        List<PointF> Points = new List<PointF>();
        foreach (var a in Result)
        {
       
          PointF P = new PointF();
          // Skips triangles lying wholly above the level; the next test skips those wholly below
          // it, so only triangles that reach or cross the plane go on.
          if (!(a.a.z <= zwork || a.b.z <= zwork || a.c.z <= zwork))
            continue;// proceso que descarta los triangulosContiguos

          if (!(a.a.z >= zwork || a.b.z >= zwork || a.c.z >= zwork))//Triangulo discriminado
          {
            continue;
          }
          P = new PointF();
          // Each vertex at or below the level is paired with each vertex at or above it, and the
          // edge between them gives a crossing point. If only a touches the plane (b and c above),
          // both pairs return a's rounded position, so Points is [a, a]; OrderPointsDist collapses
          // it to one point and the count check below drops it.
          if (a.a.z <= zwork)
          {
            if (a.b.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {
              // An edge lying in the plane adds both endpoints, because GetInterpolPoint would
              // divide by a zero z difference here.
              if (a.a.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), new PointF((float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.a, a.b, zwork);
                Points.Add(P);
              }
            }
              if (a.c.z >= zwork)
              {
                if (a.a.z == a.c.z)
                  Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), new PointF((float)a.c.x, (float)a.c.y) });
                else
                {
                  P = GetInterpolPoint(a.a, a.c, zwork);
                  Points.Add(P);
                }
              
            }
          }


          if (a.b.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {


              if (a.b.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.b,a. a, zwork);

                Points.Add(P);
              }
            }
            if (a.c.z >= zwork)
            {
              if (a.b.z == a.c.z)
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), new PointF((float)a.c.x, (float)a.c.y) });
              else
              {
                P = GetInterpolPoint(a.b, a.c, zwork);
                Points.Add(P);
              }
            }
          }


          if (a.c.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {



              if (a.c.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y), new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.a, zwork);

                Points.Add(P);
              }

            }

            if (a.b.z >= zwork)
            {
              if (a.c.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y), new PointF((float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.b, zwork);

                Points.Add(P);
              }
            }


          }

          // A triangle cut through two edges yields two distinct points; duplicates from vertices
          // exactly on the plane are collapsed by OrderPointsDist, so the count is checked again
          // after ordering.
          if (Points.Count >= 2)
          {
            Points = OrderPointsDist(Points.ToArray());
            if (Points.Count >= 2)
              AllLinesbyObjetct.Add(new LineZ(Points.ToArray(), zwork));
          }
          // Points is reset per triangle, so each LineZ holds the cut of a single triangle.
          Points = new List<PointF>();
        }
        zwork = GetNextZ(zwork, anchoZ);
      }
      // Restarts from the same minimum so that GetNextZ produces the very same doubles as in the
      // first pass and the equality filter below finds the pieces.
      zwork = GetNextZ(ZinitialValue, anchoZ);

      List<LineZ> AllLinesbyZ = new List<LineZ>();

      while (zwork <= ZmaxValue)
      {
        // Exact double equality works here only because both passes build the levels with
        // identical GetNextZ calls.
        AllLinesbyZ = AllLinesbyObjetct.Where(a => a.z == zwork).ToList();
        int j = 0;
        int i =0;
        // Removes every piece equal to piece i by IsEqualLine. After RemoveAt(j), j is decremented
        // so the element moved into slot j is tested; if j was before i, i shifts down too, e.g.
        // with i=3 and j=1 the same piece is now at index 2.
        while (i < AllLinesbyZ.Count)
        {
          j = 0;
          while (j < AllLinesbyZ.Count)
          {
            if (j != i)
            {
              if (IsEqualLine(AllLinesbyZ[i], AllLinesbyZ[j]))
              {
           
                AllLinesbyZ.RemoveAt(j);
                if (i > j)
                  i--;
                j--;
              }
            }

            j++;
          }
          i++;
        }
        // Each round takes one start piece out of the level's list and grows it until no single
        // piece attaches, so every piece is used in exactly one chain.
        while (AllLinesbyZ.Count > 0)
        {
          bool flagBegin = true;
          // Prefers a piece with an open end, so an open contour is traced from one end; when
          // every point is shared (closed loops) it returns index 0.
          int indexfirst = GetFirstLine(AllLinesbyZ);
          LineZ Line = AllLinesbyZ[indexfirst];
          AllLinesbyZ.RemoveAt(indexfirst);

          while (flagBegin)
          {

            indexfirst = GetNexLine(AllLinesbyZ, Line);

            // GetNexLine returns all.Count (or more) when no piece or more than one piece shares
            // an endpoint, so only a real index continues the chain.
            if (indexfirst <= (AllLinesbyZ.Count - 1))
            {
              Line = ConcatLine(Line, AllLinesbyZ[indexfirst]);
              AllLinesbyZ.RemoveAt(indexfirst);
            }
            else
            {
              // A chain with a single point cannot form a spline and is dropped.
              if (Line.Points.Count > 1)
                SplinesReturn.Add(new CSpline(Line.Points.ToArray().ToArray(), Line.z, LimiteAutoInt, puntosporEjeX));
              flagBegin = false;
            }
          }
        }

        zwork = GetNextZ(zwork, anchoZ);
      }
      return SplinesReturn;
    }



    /// <summary>
    /// Does the same work as GetSplinesHermit; only the parameter types and the order of the
    /// arguments passed to the CSpline constructor differ.
    /// </summary>
    public static List<CSpline> GetSplinesO(Punto3D[] Puntos, double anchoZ, int LimiteAutoInt,double zespacing)
    {
      List<CSpline> SplinesReturn = new List<CSpline>();
      List<LineZ> AllLinesbyObjetct = new List<LineZ>();
      TriangulacionDelaunay v =new TriangulacionDelaunay(Puntos.ToList());
      List<Triangulacion> Result =  v.Triangular();
      List<double> ZValues = new List<double>();
      foreach (Punto3D p in Puntos)
        ZValues.Add((double)p.z);
      double ZinitialValue =(double)ZValues.Min();
      double ZmaxValue = (double)ZValues.Max();
      double zwork = GetNextZ(ZinitialValue, anchoZ);
    
      while (zwork <= ZmaxValue)//Proceso que busca todas las Lineas en Z de los triangulos
      {
        List<PointF> Points = new List<PointF>();
        foreach (var a in Result)
        {
       
          PointF P = new PointF();
          if (!(a.a.z <= zwork || a.b.z <= zwork || a.c.z <= zwork))
            continue;// proceso que descarta los triangulosContiguos

          if (!(a.a.z >= zwork || a.b.z >= zwork || a.c.z >= zwork))//Triangulo discriminado
          {
            continue;
          }
          P = new PointF();
          if (a.a.z <= zwork)
          {
            if (a.b.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {
              if (a.a.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), new PointF((float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.a, a.b, zwork);
                Points.Add(P);
              }
            }
              if (a.c.z >= zwork)
              {
                if (a.a.z == a.c.z)
                  Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), new PointF((float)a.c.x, (float)a.c.y) });
                else
                {
                  P = GetInterpolPoint(a.a, a.c, zwork);
                  Points.Add(P);
                }
              
            }
          }


          if (a.b.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {


              if (a.b.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.b,a. a, zwork);

                Points.Add(P);
              }
            }
            if (a.c.z >= zwork)
            {
              if (a.b.z == a.c.z)
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), new PointF((float)a.c.x, (float)a.c.y) });
              else
              {
                P = GetInterpolPoint(a.b, a.c, zwork);
                Points.Add(P);
              }
            }
          }


          if (a.c.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {



              if (a.c.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y), new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.a, zwork);

                Points.Add(P);
              }

            }

            if (a.b.z >= zwork)
            {
              if (a.c.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y), new PointF((float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.b, zwork);

                Points.Add(P);
              }
            }


          }

          if (Points.Count >= 2)
          {

            Points = OrderPointsDist(Points.ToArray());
            if (Points.Count >= 2)
              AllLinesbyObjetct.Add(new LineZ(Points.ToArray(), zwork));
          }
          Points = new List<PointF>();
        }
        zwork = GetNextZ(zwork, anchoZ);
      }
      zwork = GetNextZ(ZinitialValue, anchoZ);

      List<LineZ> AllLinesbyZ = new List<LineZ>();

      while (zwork <= ZmaxValue)
      {
        // Relies on the same exact replay of GetNextZ values as the first pass above.
        AllLinesbyZ = AllLinesbyObjetct.Where(a => a.z == zwork).ToList();
        int j = 0;
        int i =0;
        // Same duplicate removal as in GetSplinesHermit, with i and j shifted after each RemoveAt.
        while (i < AllLinesbyZ.Count)
        {
          j = 0;
          while (j < AllLinesbyZ.Count)
          {
            if (j != i)
            {
              if (IsEqualLine(AllLinesbyZ[i], AllLinesbyZ[j]))
              {
           
                AllLinesbyZ.RemoveAt(j);
                if (i > j)
                  i--;
                j--;
              }
            }

            j++;
          }
          i++;
        }
        while (AllLinesbyZ.Count > 0)
        {
          bool flagBegin = true;
          int indexfirst = GetFirstLine(AllLinesbyZ);
          LineZ Line = AllLinesbyZ[indexfirst];
          AllLinesbyZ.RemoveAt(indexfirst);

          while (flagBegin)
          {

            indexfirst = GetNexLine(AllLinesbyZ, Line);

            if (indexfirst <= (AllLinesbyZ.Count - 1))
            {
              Line = ConcatLine(Line, AllLinesbyZ[indexfirst]);
              AllLinesbyZ.RemoveAt(indexfirst);
            }
            else
            {
              // Here zespacing comes before LimiteAutoInt in the CSpline call.
              if (Line.Points.Count > 1)
                SplinesReturn.Add(new CSpline(Line.Points.ToArray().ToArray(), Line.z, zespacing, LimiteAutoInt));
              flagBegin = false;
            }
          }
        }

        zwork = GetNextZ(zwork, anchoZ);
      }
      return SplinesReturn;
    }
    /// <summary>
    /// Follows the same two passes but triangulates with TriangularDelanuy, skips the
    /// duplicate-removal step and keeps only chains of more than four points.
    /// </summary>
    public static List<CSpline> GetSplines(Punto3D[] Puntos, double anchoZ, int LimiteAutoInt, double zespacing)
    {
      List<CSpline> SplinesReturn = new List<CSpline>();
      List<LineZ> AllLinesbyObjetct = new List<LineZ>();
      TriangulacionDelaunay v = new TriangulacionDelaunay(Puntos.ToList());
      List<Triangulacion> Result = v.TriangularDelanuy();
      List<double> ZValues = new List<double>();
      foreach (Punto3D p in Puntos)
        ZValues.Add((double)p.z);
      double ZinitialValue = (double)ZValues.Min();
      double ZmaxValue = (double)ZValues.Max();
      double zwork = GetNextZ(ZinitialValue, anchoZ);
      while (zwork <= ZmaxValue)//Proceso que busca todas las Lineas en Z de los triangulos
      {
        List<PointF> Points = new List<PointF>();
        foreach (var a in Result)
        {
          PointF P = new PointF();
          if (!(a.a.z <= zwork || a.b.z <= zwork || a.c.z <= zwork))
            continue;// proceso que descarta los triangulosContiguos

          if (!(a.a.z >= zwork || a.b.z >= zwork || a.c.z >= zwork))//Triangulo discriminado
          {
            continue;
          }
          P = new PointF();
          if (a.a.z <= zwork)
          {
            if (a.b.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {
              if (a.a.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), new PointF(
                  (float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.a, a.b, zwork);
                Points.Add(P);
              }
            }
            if (a.c.z >= zwork)
            {
              if (a.a.z == a.c.z)
                Points.AddRange(new List<PointF>() { new PointF((float)a.a.x, (float)a.a.y), 
                  new PointF((float)a.c.x, (float)a.c.y) });
              else
              {
                P = GetInterpolPoint(a.a, a.c, zwork);
                Points.Add(P);
              }

            }
          }


          if (a.b.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {
              if (a.b.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), 
                  new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.b, a.a, zwork);

                Points.Add(P);
              }
            }
            if (a.c.z >= zwork)
            {
              if (a.b.z == a.c.z)
                Points.AddRange(new List<PointF>() { new PointF((float)a.b.x, (float)a.b.y), new PointF(
                  (float)a.c.x, (float)a.c.y) });
              else
              {
                P = GetInterpolPoint(a.b, a.c, zwork);
                Points.Add(P);
              }
            }
          }


          if (a.c.z <= zwork)
          {
            if (a.a.z >= zwork)//CASO DE POSIBLE LINEA(en caso de merecer la pena)
            {
              if (a.c.z == a.a.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y),
                  new PointF((float)a.a.x, (float)a.a.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.a, zwork);

                Points.Add(P);
              }

            }

            if (a.b.z >= zwork)
            {
              if (a.c.z == a.b.z)//Caso extremo
                Points.AddRange(new List<PointF>() { new PointF((float)a.c.x, (float)a.c.y), 
                  new PointF((float)a.b.x, (float)a.b.y) });
              else
              {
                P = GetInterpolPoint(a.c, a.b, zwork);

                Points.Add(P);
              }
            }


          }

          if (Points.Count >= 2)
          {

            Points = OrderPointsDist(Points.ToArray());
            if (Points.Count >= 2)
              AllLinesbyObjetct.Add(new LineZ(Points.ToArray(), zwork));
          }
          Points = new List<PointF>();
        }
        zwork = GetNextZ(zwork, anchoZ);
      }
      zwork = GetNextZ(ZinitialValue, anchoZ);

      List<LineZ> AllLinesbyZ = new List<LineZ>();

      while (zwork <= ZmaxValue)
      {
        AllLinesbyZ = AllLinesbyObjetct.Where(a => a.z == zwork).ToList();
        // With no duplicate-removal pass, repeated pieces at this level stay in the list and count
        // in GetNexLine's test for more than one matching piece.
        while (AllLinesbyZ.Count > 0)
        {
          bool flagBegin = true;
          int indexfirst = GetFirstLine(AllLinesbyZ);
          LineZ Line = AllLinesbyZ[indexfirst];
          AllLinesbyZ.RemoveAt(indexfirst);

          while (flagBegin)
          {

            indexfirst = GetNexLine(AllLinesbyZ, Line);

            if (indexfirst <= (AllLinesbyZ.Count - 1))
            {
              Line = ConcatLine(Line, AllLinesbyZ[indexfirst]);
              AllLinesbyZ.RemoveAt(indexfirst);
            }
            else
            {
              // Only chains of five or more points become splines here; shorter ones are
              // discarded.
              if (Line.Points.Count >4)
                SplinesReturn.Add(new CSpline(Line.Points.ToArray().ToArray(), Line.z, zespacing, LimiteAutoInt));
              flagBegin = false;
            }
          }
        }

        zwork = GetNextZ(zwork, anchoZ);
      }
      return SplinesReturn;
    }

    /// <summary>
    /// Returns the next multiple of anchoZ that is at least Math.Ceiling(actual) and strictly above
    /// actual. With actual 2.5 and anchoZ 2: ceiling 3, 3/2 = 1.5, delta 0.5, result 3 + 2·0.5 = 4.
    /// With actual 4: delta 0, the result equals actual, so 6 is returned.
    /// </summary>
    public static double GetNextZ(double actual, double anchoZ)
    {
      double result = Math.Ceiling(actual);
      double delta = ((result / anchoZ) - Math.Floor(result / anchoZ));
      if (delta > 0)
      {
        result = result + (anchoZ * (1 - delta));
      }
      // Forces progress when actual is already on a level, so the while loops over levels always
      // advance.
      if (actual == result)
      {
        result = result + anchoZ;
      }


      return result;
    }
    /// <summary>
    /// The float coordinates widen to double for the NaN check, which keeps NaN.
    /// </summary>
    public static bool IsNan(PointF a)
    {

      if (double.IsNaN(a.X) || double.IsNaN(a.Y))
        return true;
      return false;
    }
    /// <summary>
    /// Joins two pieces that share an endpoint into one point list, orienting both so the shared
    /// point sits in the middle and appears once. When no endpoint matches, it returns a LineZ with
    /// no points. Example: a = [P, Q], b = [Q, R] matches a's end with b's start and gives [P, Q,
    /// R].
    /// </summary>
    public static LineZ ConcatLine(LineZ a, LineZ b)
    {
      LineZ Result = null;
      List<PointF> ResultT = new List<PointF>();
      List<PointF> Points = a.Points;
      List<PointF> p = b.Points;
      // Both start at the shared point: a is reversed to end there, its last point is dropped and
      // b follows.
      if (IsEqualPoint(Points[0], p[0]))
      {
        Points.Reverse();
        ResultT = Points.Concat(ResultT).ToList();
        ResultT.RemoveAt(ResultT.Count-1); 
        ResultT = ResultT.Concat(p).ToList();
        Result = new LineZ(ResultT.ToArray(), a.z);
      }
      else
        if (IsEqualPoint(Points[0], p[p.Count-1]))
        {
          // a starts where b ends: both are reversed, so a ends and b starts at the shared point.
          Points.Reverse();
          p.Reverse();
          ResultT = ResultT.Concat(Points).ToList();
          ResultT.RemoveAt(ResultT.Count-1);
          ResultT = ResultT.Concat(p).ToList();
          Result = new LineZ(ResultT.ToArray(), a.z);
        }
      else

        if (IsEqualPoint(Points[Points.Count-1], p[0]))
        {
          // a ends where b starts: a is kept, its last point is dropped and b is appended.
          ResultT = ResultT.Concat(Points).ToList();

          ResultT.RemoveAt(ResultT.Count-1);
          ResultT = ResultT.Concat(p).ToList();
          Result = new LineZ(ResultT.ToArray(), a.z);

        }
      else

          if (IsEqualPoint(Points[Points.Count-1], p[p.Count-1]))
          {
            // Both end at the shared point: only b is reversed, so it starts there.
            p.Reverse();
            ResultT = ResultT.Concat(Points).ToList();
            ResultT.RemoveAt(ResultT.Count-1);

            ResultT = ResultT.Concat(p).ToList();
            Result = new LineZ(ResultT.ToArray(), a.z);

          }
      else
          {
            // No endpoint is shared; the returned piece has no points.
            Result = new LineZ(ResultT.ToArray(), a.z);
          }


      return Result;
    }
    /// <summary>
    /// Counts the pieces in buscarEn for which IsLineParther holds with buscado.
    /// </summary>
    public static int GetParnertCount(List<LineZ> buscarEn, LineZ buscado)
    {
      int Result = 0;
      foreach (LineZ a in buscarEn)
        if (IsLineParther(a, buscado))
          Result++;
      return Result;
    }
    /// <summary>
    /// Checks three endpoint pairings (start–start, start–end, end–end) and is true only when
    /// exactly one of them matches; the block below just sets count to 1.
    /// </summary>
    public static bool IsLineParther(LineZ a, LineZ b)
    {
      int count = 0;
      if (IsEqualPoint(a.Points[0], b.Points[0]))
      {
        int indx = count;
        int add = 1;
        count = indx + add;
      }
      if (IsEqualPoint(a.Points[0], b.Points[b.Points.Count - 1]))
        count++;
      if (IsEqualPoint(a.Points[a.Points.Count - 1], b.Points[b.Points.Count - 1]))
        count++;
      if (count == 1)
        return true;
      return false;
    }
    /// <summary>
    /// Counts every equal pair of points across both lists and calls the lines equal when that
    /// count reaches a's point count. Example: a = [P, Q] and b = [Q, P] give 2 matches out of 2,
    /// so they are equal whatever the order.
    /// </summary>
    public static bool IsEqualLine(LineZ a, LineZ b)
    {
      int count = 0;
      foreach (var aa in a.Points)
        foreach (var bb in b.Points)
          if (IsEqualPoint(aa, bb))
            count++;
      if (count >= a.Points.Count)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Orders the line's points to take bounds, then returns true as soon as a spline point passing
    /// that bounds filter equals one of the line's points; otherwise false.
    /// </summary>
    public static bool IsCrossLine( LineZ a, List<CSpline> Splines)
    {
      double xmin,xmax, ymin;
      bool flag = false;
      List<PointF> Points = a.Points.OrderByDescending(x => x.X).ToList();
      xmin = Points[0].X;
      xmax = Points[Points.Count - 1].X;
      Points = a.Points.OrderByDescending(x => x.Y).ToList();
      ymin = Points[0].X;



      foreach (CSpline s in Splines)
      {
        
        Points = s.Points.Where(x => x.X > xmin && x.X < xmax && x.Y > ymin).OrderBy(x => x.X).ToList();
        foreach (var p in Points)
          if(Exist(a.Points.ToArray(),p))
          return true;

      }

      return flag;
    }
    /// <summary>
    /// Returns the first piece containing the pivot point, or all.Count + 1 when none does.
    /// </summary>
    public static int GetNexLine(List<LineZ> all, PointF valuePivot)
    {

      List<int> choiceInvertex = getlinesinvertex(all, valuePivot);
      int choice;
      if (choiceInvertex.Count == 0)
      {
        choice = all.Count + 1;
      }
      else
        if (choiceInvertex.Count == 1)
          choice = choiceInvertex[0];
        else
          choice = choiceInvertex[0];
      return choice;
    }
    /// <summary>
    /// Tries the chain's start point first and, only if no piece contains it, the end point.
    /// Exactly one match gives its index; no match, or more than one, gives all.Count, which the
    /// callers read as "stop".
    /// </summary>
    public static int GetNexLine(List<LineZ> all, LineZ valueP)
    {

      List<int> choiceInvertex = getlinesinvertex(all, valueP.Points[0]);
      int choice= all.Count;
      if (choiceInvertex.Count == 0)
      {
        choiceInvertex = getlinesinvertex(all, valueP.Points[valueP.Points.Count - 1]);
        if (choiceInvertex.Count == 0)
          choice = all.Count;
        else
          if (choiceInvertex.Count == 1)
            choice = choiceInvertex[0];
          else
            choice = all.Count;
      }
      else
        if (choiceInvertex.Count == 1)
          choice = choiceInvertex[0];
        else
          choice = all.Count;
      return choice;
    }
    /// <summary>
    /// Uses only the index half of GetFirstVertex's result.
    /// </summary>
    public static int GetFirstLine(List<LineZ> all)
    {
      int z = GetFirstVertex(all).Item2;
      int answer = (int)z;
      return answer;
    }
    /// <summary>
    /// Returns the index of the first piece that has any point found in at most one piece, or 0
    /// when there is none. all must be non-empty and all[0] must have points, because of the read
    /// just below. Item1 is always all[0]'s first point.
    /// </summary>
    public static Tuple<PointF, int> GetFirstVertex(List<LineZ> all)
    {

      PointF Result = all[0].Points[0];
      int k = 0;
      foreach (LineZ a in all)
      {
        foreach (PointF p in a.Points)
        {
          if (IsBorderVertex(all, p))
          {
            return new Tuple<PointF, int>(Result, k);
          }
        }
        k++;
      }
      return new Tuple<PointF, int>(Result, 0);
    }

    /// <summary>
    /// True when every piece is marked used, including for an empty list.
    /// </summary>
    public static bool IsFinish(List<LineZ> all)
    {
      bool flag = true;
      foreach (LineZ a in all)
      {
        if (a.IsUsed == false)
          flag = false;
      }

      return flag;
    }

    /// <summary>
    /// True when BuscaInicial finds no border vertex, which it signals with an index equal to
    /// all.Count; an empty list also gives true.
    /// </summary>
    public static bool IsCircular(List<LineZ> all)
    {
      if (BuscaInicial(all).Item1 >= all.Count)
        return true;
      return false;
    }
    /// <summary>
    /// A point list counts as closed when its first and last points are exactly equal; an empty
    /// list throws.
    /// </summary>
    public static bool IsCircular(List<PointF> all)
    {
      if(IsEqualPoint(all[0],all[all.Count-1]))
        return true;
      return false;
    }

    /// <summary>
    /// Returns (piece index, point index) of the first border vertex, scanning pieces in order;
    /// when none exists, the piece index is all.Count and the point index 0.
    /// </summary>
    public static Tuple<int, int> BuscaInicial(List<LineZ> all)
    {
      int i = 0, j = 0;
      while (i < all.Count)
      {
        int k = 0;
        while (k < all[i].Points.Count)
        {
          if (IsBorderVertex(all, all[i].Points[k]))
          {
            j = k;

            return new Tuple<int, int>(i, j);
          }
          k++;
        }

        i++;
      }
      return new Tuple<int, int>(i, j);
    }
    /// <summary>
    /// A point that occurs in one piece at most is an open end of a chain; points shared by two or
    /// more pieces are interior joins.
    /// </summary>
    public static bool IsBorderVertex(List<LineZ> all, PointF PointInVertex)
    {
      List<int> q = getlinesinvertex(all, PointInVertex);

      if (q.Count <= 1)
      {

        return true;
      }

      return false;

    }

    /// <summary>
    /// Uses PointF ==, which compares X and Y exactly, with no tolerance.
    /// </summary>
    public static bool Exist(PointF[] All, PointF search)
    {
      foreach (PointF pp in All)
        if (search == pp)
          return true;
      return false;
    }

    /// <summary>
    /// Returns every triangle whose vertex polygon InsidePolygon reports as containing p; more than
    /// one may match.
    /// </summary>
    public static List<Triangulacion> GetTriangule(List<Triangulacion> All, PointF p)
    {
      List<Triangulacion> result = new List<Triangulacion>();
      foreach (Triangulacion t in All)
        if (InsidePolygon(p, t.ToPointsF().ToArray()))
          result.Add(t);
      return result;
    }

    /// <summary>
    /// Finds where the edge p1–p2 crosses height h, rounded to two decimals. p1.z must differ from
    /// p2.z unless h equals one of them; the callers handle equal-z edges before calling.
    /// </summary>
    public static PointF GetInterpolPoint(Punto3D p1, Punto3D p2, double h)
    {
      double deltaz = p1.z - p2.z;
      PointF Result;
      double distXY = Math.Pow(Math.Pow(p1.x - p2.x, 2) + Math.Pow(p1.y - p2.y, 2), .5);
      double deltaXY = Math.Abs((p1.z - h) / (deltaz / distXY));
      // When h equals an endpoint's z, that vertex is returned rounded, so a vertex on the plane
      // reached from different edges gives the same PointF.
      if (h == p1.z)
      {
        Punto3D ss = p1;

        Result = new PointF((float)Math.Round(ss.x, 2), (float)Math.Round(p1.y, 2));
     
        return Result;
      }
      if (h == p2.z)
      {
        float x = (float)Math.Round(p2.x, 2);
        Result = new PointF(x, (float)Math.Round(p2.y, 2)); 
        return Result;
      }

      // The point lies at the fraction t = (h - p1.z) / (p2.z - p1.z) = deltaXY / distXY of the
      // edge, on both axes, so an edge with equal x works too. In the example t=0.5, so xn=2 and
      // yn=1.5. Rounding to two decimals lets triangles that share an edge produce the exact same
      // point for the later == matching.
      double t = (h - p1.z) / (p2.z - p1.z);
      double xn = Math.Round(p1.x + t * (p2.x - p1.x), 2);
      double yn = Math.Round(p1.y + t * (p2.y - p1.y), 2);
      Result = new PointF((float)xn, (float)yn);
      return Result;
    }
    /// <summary>
    /// Orders the points into a path by greedy nearest-neighbour: it starts at the smallest X
    /// (largest Y on ties) and keeps stepping to the closest unvisited point. Exactly equal points
    /// are added once, so the result can be shorter than the input. An empty array throws at
    /// All[0].
    /// </summary>
    public static List<PointF> OrderPointsDist(PointF[] All)
    {
      All = All.OrderBy(x => x.X).ThenByDescending(y => y.Y).ToList().ToArray();

      int curren = 0;
      List<PointF> Result = new List<PointF>();
      Result.Add(All[curren]);
      int maxcount = All.Count();
      List<int> getlist = new List<int>();
      getlist.Add(curren);
      // getlist holds the indices already consumed; each pass scans the indices for which
      // Estadistica.Exist reports false and picks the one closest to the last added point.
      while (getlist.Count < maxcount)
      {
        curren = 0;
        int? LowIndex = 0;
        double min = double.MaxValue;
        while (curren < All.Count())
        {

          if (MathLib.Estadistica.Exist(getlist.ToArray(), curren) == false)
          {
            double distAB = Math.Pow(Math.Pow(Result[Result.Count - 1].X - All[curren].X, 2) + Math.Pow(Result[Result.Count - 1].Y - All[curren].Y, 2), .5);
            if (min > distAB)
            {
              min = distAB;
              LowIndex = curren;
            }

          }
          curren++;

        }
        // The index is recorded even when its point is a duplicate and not added, so the loop
        // still ends after All.Length picks.
        if (Exist(Result.ToArray(), All[LowIndex.Value]) == false)
          Result.Add(All[LowIndex.Value]);
        getlist.Add(LowIndex.Value);
      }
      return Result;
    }

    /// <summary>
    /// Returns, in list order, the index of each piece containing the pivot exactly; a pivot in no
    /// piece gives an empty list.
    /// </summary>
    public static List<int> getlinesinvertex(List<LineZ> all, PointF pivot)
    {
      List<int> result = new List<int>();

      int indx = 0;
      foreach (LineZ l in all)
      {
        if (Exist(l.Points.ToArray(), pivot))
          result.Add(indx);
        indx++;
      }

      return result;
    }
    /// <summary>
    /// Exact float equality of both coordinates; points differing by any rounding are different.
    /// </summary>
    public static bool IsEqualPoint(PointF a, PointF b)
    {
      if (a.X == b.X)
        if (a.Y == b.Y)
        {
          return true;
        }
        else
        {
          return false;
        }
      else
        return false;
    }


    
    /// <summary>
    /// Counts the consecutive vertex pairs of poly whose AjusteLineal intersection with the line
    /// built at p has an absolute X strictly inside the polygon's X range, then decides on that
    /// count. The loop runs to Length − 2, so it forms no pair from the last vertex back to the
    /// first.
    /// </summary>
    public static bool InsidePolygon(PointF p, PointF[] poly)
    {
      int wn = 0;
      double minX = poly[0].X;
      double maxX = poly[0].X;
      double  minY = poly[0].Y;
      double maxY = poly[0].Y;

        foreach (PointF i in poly)
        {
          if (minX > i.X)
            minX = i.X;
          if (maxX < i.X)
            maxX = i.X;
          if (minY > i.Y)
            minY = i.Y;
          if (maxY < i.Y)
            maxY = i.Y;
        }

      List<PointF> s = new List<PointF>();
      s.Add(new PointF(p.X,p.Y));
      s.Add(new PointF(p.X,p.Y));

      // Both points given to this AjusteLineal are p itself.
      MathLib.AjusteCurvas.AjusteLineal L = new MathLib.AjusteCurvas.AjusteLineal(s.ToArray());
      for (int i = 0; i < poly.Length - 1; i++)
      {
        List<PointF> sp = new List<PointF>();
        sp.Add(poly[i]);
        sp.Add(poly[i + 1]);
        MathLib.AjusteCurvas.AjusteLineal sss = new MathLib.AjusteCurvas.AjusteLineal(sp.ToArray());

        double xs = Math.Abs(L.GetIntersec(sss).X);
        if (xs > minX && xs < maxX)
          wn++;
      }
      // With no counted crossings the point is reported outside without calling IsImpar.
      if (wn == 0)
        return false;
      else
        return MathLib.Basicas.Fun.IsImpar(wn) ? true : false;
    }


    /// <summary>
    /// Returns the angle from direction (px, py) to direction (cx, cy), wrapped into [−π, π];
    /// 8·atan(1) equals 2π. Example: (−1, 0) has angle π and (0, −1) has −π/2, so the raw
    /// difference −3π/2 becomes π/2.
    /// </summary>
    static double ad(double px, double py, double cx, double cy)
    {

      const double PI = Math.PI;
      double TWOPI = 8 * Math.Atan(1);
      double a, ang1, ang2;
      ang1 = Math.Atan2(py, px); ang2 = Math.Atan2(cy, cx); a = ang2 - ang1;
      while (a > PI) a -= TWOPI;
      while (a < -PI) a += TWOPI;
      return a;

    }
    /// <summary>
    /// Steps a value by deltax, with no rounding or limit.
    /// </summary>
    public static double NextValue(double actual, double deltax)
    {
      double result = actual + deltax;
      return result;
    }

  }
}
