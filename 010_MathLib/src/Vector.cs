using System;

namespace MathLib
{
	/// <summary>
	/// Clase Vector. Se utiliza para operar vectores a 3 dimensiones.
	/// El algunas de sus funciones esta orientada para representar la direccion de las caras de poligonos.
	/// </summary>
	public class Vector 
	{
		/// <summary>
		/// Componentes del vector
		/// </summary>
		public double x,y,z,w;

		#region Constructores
			/// <summary>
			/// Constructor, inicializa x,y,z a cero y w a uno.
			/// </summary>
			public Vector()
			{
				x=0;
				y=0;
				z=0;
				w=1;
			}
			/// <summary>
			/// Constructor por copia
			/// </summary>
			/// <param name="v">Instancia de Vector</param>
			public Vector(Vector v)
			{
				x=v.x;
				y=v.y;
				z=v.z;
				w=v.w;
			}

			/// <summary>
			/// Construye un vector apartir se sus componentes
			/// </summary>
			/// <param name="xx">Componente x</param>
			/// <param name="yy">Componente y</param>
			/// <param name="zz">Componente z</param>
			public Vector(double xx, double yy, double zz)
			{
				x=xx;
				y=yy;
				z=zz;
				w=1;
			}
			/// <summary>
			/// Construye un vector apartir se sus componentes
			/// </summary>
			/// <param name="xx">Componente x</param>
			/// <param name="yy">Componente y</param>
			/// <param name="zz">Componente z</param>
			/// <param name="ww">Componente w</param>
			public Vector(double xx, double yy, double zz, double ww)
			{
				x=xx;
				y=yy;
				z=zz;
				w=ww;
			}
		#endregion

		#region Operador Clone
			/// <summary>
            /// Clona el obeto
			/// </summary>
			/// <returns>Una nueva instancia del objeto</returns>
			public object Clone()
			{
				object tmp=new Vector(x,y,z,w);
				return tmp;
			}
			#endregion

			#region Comparacion Equals
			public override bool Equals(object o)
			{
				if (((Vector)o).x==x && ((Vector)o).y==y && ((Vector)o).z==z && ((Vector)o).w == w)
					return true;
				return false;
			}

			#endregion

			#region Operadores Matematicos
			/// <summary>
			/// Suma de vectores
			/// </summary>
			public static Vector operator+(Vector a, Vector b)
			{
				return new Vector(a.x+b.x,a.y+b.y,a.z+b.z,a.w);
			}
			/// <summary>
			/// Resta de vectores
			/// </summary>
			public static Vector operator-(Vector a, Vector b)
			{
				return new Vector(a.x-b.x,a.y-b.y,a.z-b.z,a.w);
			}
			/// <summary>
			/// Producto escalar
			/// </summary>
			public static double operator*(Vector a, Vector b)
			{
				return a.x*b.x+a.y*b.y+a.z*b.z;
			}
			/// <summary>
			/// Producto por escalar
			/// </summary>
			public static Vector operator*(double a, Vector b)
			{
				return new Vector(a*b.x,a*b.y,a*b.z,b.w);
			}
			/// <summary>
			/// Producto vectorial
			/// </summary>
			public static Vector operator^(Vector a, Vector b)
			{
				Vector c=new Vector();
				c.x=a.y*b.z - a.z*b.y;
				c.y=a.z*b.x - a.x*b.z;
				c.z=a.x*b.y - a.y*b.x;		
				c.w=a.w;
				return c;
			}

			/// <summary>
			/// Producto elemento a elemento
			/// </summary>
			public static Vector operator%(Vector a, Vector b)
			{
				Vector c=new Vector();
				c.x=a.x*b.x;
				c.y=a.y*b.y;
				c.z=a.z*b.z;		
				c.w=a.w*b.w;
				return c;
			}

			/// <summary>
			/// Producto por escalar
			/// </summary>
			public static Vector operator*(Vector a, double b)
			{
				return new Vector(b*a.x,b*a.y,b*a.z,a.w);
			}
			/// <summary>
			/// Division por escalar
			/// </summary>
			public static Vector operator/(Vector a, double b)
			{
				return new Vector(a.x/b,a.y/b,a.z/b,a.w);
			}

			/// <summary>
			/// Invierte el sentido del vector
			/// </summary>
			public static Vector operator-(Vector a)
			{
				return new Vector(-a.x,-a.y,-a.z,a.w);
			}
			
			/// <summary>
			/// Nop
			/// </summary>
			public static Vector operator+(Vector a)
			{
				return a;
			}
			#endregion

			#region Metodos

			/// <summary>
			/// Extrae la norma del vector
			/// </summary>
			public double norm()
			{
				return System.Math.Sqrt(x*x+y*y+z*z);
			}
			/// <summary>
			/// Normaliza las componentes x,y,z.
			/// La componente w no es modificada.
			/// El vector da como resultado la longitud 1
			/// </summary>
			public void normalize()
			{
				double r = norm();

                if (r==0)
					return;

				x/=r;
				y/=r;
				z/=r;
			}
		
			/// <summary>
			/// Calcula la direccion de un vector reflejado. Respecto de una normal.
			/// </summary>
			/// <param name="i">Vector</param>
			/// <param name="b">Normal</param>
			public static Vector reflect(Vector i, Vector b)
			{		
				Vector r = (2.0f * (i * b) * b - i);
				return r;
			}
		
			/// <summary>
			/// Calcula la transmision de la luz entre 2 medios de densidad diferentes
			/// </summary>
			/// <param name="i">Vector</param>
			/// <param name="b">Normal</param>
			/// <param name="n1">Indice de Refraccion del Medio en el que incide la luz</param>
			/// <param name="n2">Indice de Refraccion del Medio en el que se transmite la luz</param>
			public static Vector transmit(Vector i, Vector b, double n1, double n2)
			{
                Vector t;
				double n, cos, r;

				i = (Vector)i.Clone();
				b = (Vector)b.Clone();

				i.normalize();
				b.normalize();

                if (((b * i) > 0.0))
				{
					b = -(b);				
					double tmp = n1;
					n1 = n2;
					n2 = tmp;
				}
			
				n = n1 / n2;
				cos = -(i * b) * n;
				r = 1.0f + (cos - n) * (cos + n);
                
                if (r < 0)
                    return (reflect(-i, b));
				

				r = System.Math.Sqrt(r);
				t = n * i + (cos - r) * b;
				t.normalize();

				return t;
			}

        public override string ToString()
        {
            return String.Format("{0} {1} {2} {3}",x,y,z,w);
        }

        #endregion
    }
}
