/*
 * Holds a 2D affine transform as three column vectors: Cx and Cy form the linear part and Cw is
 * the translation, so a point p maps to Cx*p.x + Cy*p.y + Cw. The static properties hand out
 * preset matrices, and Matrix2x3Rotation fills in a rotation plus a translation. The multiply
 * methods and operators compose transforms or apply them to points; the ref variants write into an
 * existing instance instead of allocating a new one.
 */
namespace pellaNo.Utilities {
	using UnityEngine;

	[System.Serializable]
	public class Matrix2x3 {

		public Vector2 Cx;
		public Vector2 Cy;
		public Vector2 Cw;


		public Matrix2x3() {
			Cx = Vector2.zero;
			Cy = Vector2.zero;
			Cw = Vector2.zero;
		}


		/// <summary>
		/// The Vector3 parameter accepts a Vector2 through Unity's implicit conversion, and only
		/// its x and y are kept.
		/// </summary>
		public Matrix2x3(Vector2 cx, Vector2 cy, Vector3 cw) {
			Cx = new Vector2(cx.x, cx.y);
			Cy = new Vector2(cy.x, cy.y);
			Cw = new Vector2(cw.x, cw.y);
		}

		/// <summary>
		/// Each preset getter builds a new instance, so a caller can change the result without
		/// affecting later presets.
		/// </summary>
		public static Matrix2x3 inverseY {
			get {
				Matrix2x3 ret = new Matrix2x3(new Vector2(1, 0), new Vector2(0, -1), new Vector2(0, 0));
				return ret;
			}
		}

		public static Matrix2x3 inverseX {
			get {
				Matrix2x3 ret = new Matrix2x3(new Vector2(-1, 0), new Vector2(0, 1), new Vector2(0, 0));
				return ret;
			}
		}

		public static Matrix2x3 identity {
			get {
				Matrix2x3 ret = new Matrix2x3(new Vector2(1, 0), new Vector2(0, 1), new Vector2(0, 0));
				return ret;
			}
		}

		public static Matrix2x3 inverse {
			get {
				Matrix2x3 ret = new Matrix2x3(new Vector2(-1, 0), new Vector2(0, -1), new Vector2(0, 0));
				return ret;
			}
		}

		public static Matrix2x3 zero {
			get {
				Matrix2x3 ret = new Matrix2x3(new Vector2(0, 0), new Vector2(0, 0), new Vector2(0,0));
				return ret;
			}
		}

		/// <summary>
		/// Example: with Cx (1,0), Cy (0,1) and Cw (3,4), the point (1,2) gives (4,6).
		/// </summary>
		public static void Vector2Multiply(ref Vector2 ret, Matrix2x3 a, Vector2 b) {
			ret.x = a.Cx.x*b.x + a.Cy.x*b.y + a.Cw.x;
			ret.y = a.Cx.y*b.x + a.Cy.y*b.y + a.Cw.y;
		}

		/// <summary>
		/// The product applies b first and then a. For a translating by (1,0) and b = inverseX, the
		/// point (2,0) becomes (-2,0) and then (-1,0); this matches ret.Cx.x = -1 and ret.Cw.x = 1.
		/// </summary>
		public static void Matrix2x3Multiply(ref Matrix2x3 ret, Matrix2x3 a, Matrix2x3 b) {
			ret.Cx.x = a.Cx.x*b.Cx.x + a.Cy.x*b.Cx.y;
			ret.Cx.y = a.Cx.y*b.Cx.x + a.Cy.y*b.Cx.y;
			ret.Cy.x = a.Cx.x*b.Cy.x + a.Cy.x*b.Cy.y;
			ret.Cy.y = a.Cx.y*b.Cy.x + a.Cy.y*b.Cy.y;
			ret.Cw.x = a.Cx.x*b.Cw.x + a.Cy.x*b.Cw.y + a.Cw.x;
			ret.Cw.y = a.Cx.y*b.Cw.x + a.Cy.y*b.Cw.y + a.Cw.y;
		}

		/// <summary>
		/// The angle is in radians, and (1,0) maps to (cos, sin). An angle of pi/2 turns (1,0) into
		/// (0,1), and then pos is added.
		/// </summary>
		public static void Matrix2x3Rotation(ref Matrix2x3 ret, float angle, Vector2 pos) {
			float cos = Mathf.Cos(angle);
			float sin = Mathf.Sin(angle);
			ret.Cx.x = cos;
			ret.Cy.x = -sin;
			ret.Cx.y = sin;
			ret.Cy.y = cos;
			ret.Cw = pos;
		}

		public override int GetHashCode() {
			int hash = 17;
			hash = hash * 23 + Cx.GetHashCode();
			hash = hash * 23 + Cy.GetHashCode();
			hash = hash * 23 + Cw.GetHashCode();
			return hash;
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			Matrix2x3 b = obj as Matrix2x3;
			if ((object)b == null) {
				return false;
			}
			return Cx == b.Cx && Cy == b.Cy && Cw == b.Cw;
		}

		public override string ToString() {
			return "Matrix2x3(cx: " + Cx + " | cy: " + Cy + " | cw: " + Cw + ")";
		}

		public static bool operator ==(Matrix2x3 a, Matrix2x3 b) {
			return !(a.Cx != b.Cx || a.Cy != b.Cy || a.Cw != b.Cw);
		}

		public static bool operator !=(Matrix2x3 a, Matrix2x3 b) {
			return !(a==b);
		}

		public static Vector2 operator *(Matrix2x3 a, Vector2 b) {
			return new Vector2 {x = a.Cx.x*b.x + a.Cy.x*b.y + a.Cw.x,
				y = a.Cx.y*b.x + a.Cy.y*b.y + a.Cw.y};
		}

		/// <summary>
		/// The translation column is scaled as well as the linear part.
		/// </summary>
		public static Matrix2x3 operator *(Matrix2x3 a, float f) {
			return new Matrix2x3 {
				Cx = a.Cx*f,
				Cy = a.Cy*f,
				Cw = a.Cw*f
			};
		}

		public static Matrix2x3 operator *(Matrix2x3 a, Matrix2x3 b) {
			Matrix2x3 ret = new Matrix2x3();
			ret.Cx.x = a.Cx.x*b.Cx.x + a.Cy.x*b.Cx.y;
			ret.Cx.y = a.Cx.y*b.Cx.x + a.Cy.y*b.Cx.y;
			ret.Cy.x = a.Cx.x*b.Cy.x + a.Cy.x*b.Cy.y;
			ret.Cy.y = a.Cx.y*b.Cy.x + a.Cy.y*b.Cy.y;
			ret.Cw.x = a.Cx.x*b.Cw.x + a.Cy.x*b.Cw.y + a.Cw.x;
			ret.Cw.y = a.Cx.y*b.Cw.x + a.Cy.y*b.Cw.y + a.Cw.y;
			return ret;
		}

	}
}
