// Stand-in for the Unity engine: meshes, materials, textures, fonts, renderers and cameras. Nothing is drawn; the data is kept.
using System;

namespace UnityEngine
{
	/// <summary>Mesh data: vertices, uvs, colours and triangles.</summary>
	public sealed class Mesh : Object
	{
		int[][] subMeshes = new int[1][] { new int[0] };

		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];

		public int[] triangles
		{
			get { return subMeshes[0]; }
			set { subMeshes = new int[1][] { value ?? new int[0] }; }
		}

		/// <summary>Sets the triangles of one sub-mesh.</summary>
		public void SetTriangles(int[] triangles, int submesh)
		{
			if (submesh >= subMeshes.Length)
				Array.Resize(ref subMeshes, submesh + 1);
			subMeshes[submesh] = triangles ?? new int[0];
		}

		public void Clear()
		{
			vertices = new Vector3[0];
			uv = new Vector2[0];
			colors = new Color[0];
			subMeshes = new int[1][] { new int[0] };
		}

		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
		public void MarkDynamic() { }
		public void Optimize() { }
	}

	/// <summary>Holds the mesh of a GameObject.</summary>
	public sealed class MeshFilter : Component
	{
		Mesh own;

		public Mesh sharedMesh { get; set; }

		/// <summary>The object's own mesh (made on first use).</summary>
		public Mesh mesh
		{
			get
			{
				if (own == null)
				{
					own = sharedMesh != null ? (Mesh)Object.Instantiate(sharedMesh) : new Mesh();
					sharedMesh = own;
				}
				return own;
			}
			set
			{
				own = value;
				sharedMesh = value;
			}
		}
	}

	/// <summary>Base of renderers: material and sorting.</summary>
	public class Renderer : Component
	{
		Material ownMaterial;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";

		public int sortingLayerID
		{
			get { return sortingLayerName == "Default" ? 0 : sortingLayerName.GetHashCode() & 0x7fffffff; }
		}

		/// <summary>The renderer's own copy of its material.</summary>
		public Material material
		{
			get
			{
				if (ownMaterial == null)
				{
					ownMaterial = sharedMaterial != null ? new Material(sharedMaterial) : new Material((Shader)null);
					sharedMaterial = ownMaterial;
				}
				return ownMaterial;
			}
		}
	}

	/// <summary>Draws the MeshFilter's mesh.</summary>
	public class MeshRenderer : Renderer
	{
	}

	/// <summary>A shader, found by name.</summary>
	public sealed class Shader : Object
	{
		/// <summary>A shader with that name.</summary>
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	/// <summary>A material: shader, main texture and colour.</summary>
	public class Material : Object
	{
		Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
			if (shader != null)
				name = shader.name;
		}

		public Material(Material source)
		{
			shader = source.shader;
			mainTexture = source.mainTexture;
			color = source.color;
			name = source.name;
		}

		public Texture mainTexture { get; set; }
		public Color color { get; set; } = Color.white;

		/// <summary>Whether the shader has the property; the stand-in's materials have the main ones.</summary>
		public bool HasProperty(string propertyName)
		{
			return propertyName == "_MainTex" || propertyName == "_Color";
		}
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		RGBA4444 = 13
	}

	public enum TextureWrapMode
	{
		Repeat = 0,
		Clamp = 1
	}

	/// <summary>Base of textures.</summary>
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	/// <summary>A texture made in code; pixels are not kept.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		/// <summary>Pixels are not kept.</summary>
		public void SetPixel(int x, int y, Color color) { }

		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

		/// <summary>Takes the size from a PNG or JPEG header; false when the data is neither.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24)
				return false;
			if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
				return true;
			}
			if (data[0] == 0xFF && data[1] == 0xD8)
			{
				for (int i = 2; i + 8 < data.Length; )
				{
					if (data[i] != 0xFF)
						return false;
					byte marker = data[i + 1];
					int length = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						return true;
					}
					i += 2 + length;
				}
			}
			return false;
		}
	}

	/// <summary>A part of a texture.</summary>
	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, name = texture != null ? texture.name : string.Empty };
		}
	}

	/// <summary>Placement and uvs of one character of a font.</summary>
	public struct CharacterInfo
	{
		public int advance { get; set; }
		public int minX { get; set; }
		public int maxX { get; set; }
		public int minY { get; set; }
		public int maxY { get; set; }
		public Vector2 uvBottomLeft { get; set; }
		public Vector2 uvBottomRight { get; set; }
		public Vector2 uvTopLeft { get; set; }
		public Vector2 uvTopRight { get; set; }
	}

	/// <summary>A font: its material and character table.</summary>
	public sealed class Font : Object
	{
		public Material material { get; set; }
		public CharacterInfo[] characterInfo { get; set; }

		/// <summary>False: the stand-in has no glyphs.</summary>
		public bool GetCharacterInfo(char ch, out CharacterInfo info)
		{
			info = default(CharacterInfo);
			return false;
		}
	}

	/// <summary>One vertex of UI geometry.</summary>
	public struct UIVertex
	{
		public Vector3 position;
		public Vector2 uv0;
		public Color32 color;

		public static UIVertex simpleVert
		{
			get { return new UIVertex { color = new Color32(255, 255, 255, 255) }; }
		}
	}

	public enum CameraClearFlags
	{
		Nothing = 4
	}

	/// <summary>A camera; screen/world conversions use its orthographic size over the Screen's size.</summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		/// <summary>The first active camera tagged "MainCamera", or null.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>())
				{
					if (c.enabled && c.gameObject.tag == "MainCamera")
						return c;
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = orthographicSize;
			float x = (position.x / Screen.width * 2f - 1f) * halfHeight * aspect;
			float y = (position.y / Screen.height * 2f - 1f) * halfHeight;
			return transform.TransformPoint(new Vector3(x, y, position.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.worldToLocalMatrix.MultiplyPoint3x4(position);
			float halfHeight = orthographicSize;
			return new Vector3((local.x / (halfHeight * aspect) + 1f) * 0.5f * Screen.width, (local.y / halfHeight + 1f) * 0.5f * Screen.height, local.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(position), rotation * new Vector3(0f, 0f, 1f));
		}

		Quaternion rotation
		{
			get { return transform.rotation; }
		}
	}

	/// <summary>The device screen (1280 x 720).</summary>
	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
	}

	/// <summary>Native render hooks; nothing to call here.</summary>
	public static class GL
	{
		public static void IssuePluginEvent(int eventID) { }
	}

	/// <summary>Editor gizmos; nothing is drawn.</summary>
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
