/*
 * A mutable point with three float coordinates that can be compared exactly and copied as a new
 * point.
 */
using System;

namespace Surface
{
	public class Punto3D : ICloneable
	{
		public float x, y, z;

		public Punto3D(float a, float b, float c)
		{
			x = a; y = b; z = c;
		}

		public override bool Equals(object a)
		{
			Punto3D b = (Punto3D)a;
			return b.x == x && b.y == y && b.z == z;
		}

		/// <summary>
		/// Compares only x and y, so points that differ only in z count as equal.
		/// </summary>
		public bool igual(Punto3D a)
		{
			return a.x == x && a.y == y;
		}

		public object Clone()
		{
			object clo = new Punto3D(x, y, z);
			return (clo);
		}
	}
}
