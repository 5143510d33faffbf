/*
 * Plain fields for a model's shared mesh data and its named animations.
 */
using System.Collections.Generic;

namespace JALVEDOR.Animation.Model {
	public class MeshAnimationGroupSerializable {
		public float[] floatUV;
		public int[] triangles;
		public Dictionary<string, MeshAnimationSerializable> animations;
		public float fps;
		public string modelName;
		public int boneCount;
		public string[] boneNames;
	}
}
