/*
 * Plain fields describing one named animation and its frame and bone data.
 */
namespace JALVEDOR.Animation.Model {
	public class MeshAnimationSerializable {
		public float[] floatFrames;
		public int frameCount;
		public int frameSize;
		public string name;
		public float[] floatBonePositions;
		public float[] floatBoneRotations;
		public string[] boneNames;
	}
}
