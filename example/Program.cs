/*
 * Builds a small model with two animations, writes it with MeshAnimationSerializer to the file
 * named by the first command-line argument, reads it back and prints the fields it read. The
 * program has one path: build, serialize, deserialize, print. Without an argument, args[0] throws
 * before anything is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JALVEDOR.Animation.Model;

public static class Program {
	public static void Main(string[] args)
	{
		// Each animation's arrays are sized from its counts: floatFrames holds frameCount ×
		// frameSize values (idle 2 × 9 = 18, attack 3 × 9 = 27), and the bone arrays are
		// frameCount × boneCount × 3 and × 4 (idle 12 and 16).
		MeshAnimationGroupSerializable group = new MeshAnimationGroupSerializable {
			modelName = "knight",
			fps = 24,
			floatUV = new float[] { 0, 0, 1, 0, 0, 1 },
			triangles = new int[] { 0, 1, 2 },
			boneCount = 2,
			boneNames = new string[] { "root", "sword" },
			animations = new Dictionary<string, MeshAnimationSerializable> {
				{ "idle", new MeshAnimationSerializable { name = "idle", frameCount = 2, frameSize = 9, floatFrames = new float[18], floatBonePositions = new float[12], floatBoneRotations = new float[16] } },
				{ "attack", new MeshAnimationSerializable { name = "attack", frameCount = 3, frameSize = 9, floatFrames = new float[27], floatBonePositions = new float[18], floatBoneRotations = new float[24] } }
			}
		};

		MeshAnimationSerializer serializer = new MeshAnimationSerializer();
		// File.Create truncates any existing file. The write stream is disposed at the end of this
		// block, so the bytes are flushed before the file is reopened for reading.
		using (FileStream file = File.Create(args[0])) {
			serializer.Serialize(file, group);
		}
		MeshAnimationGroupSerializable read;
		using (FileStream file = File.OpenRead(args[0])) {
			// Passing null asks the serializer for a new object instead of filling an existing
			// one. The result comes back as object and must be cast.
			read = (MeshAnimationGroupSerializable)serializer.Deserialize(file, null, typeof(MeshAnimationGroupSerializable));
		}

		Console.WriteLine("model " + read.modelName + ", fps " + read.fps);
		Console.WriteLine("bones " + read.boneCount + ": " + string.Join(", ", read.boneNames));
		Console.WriteLine("uv values " + read.floatUV.Length + ", triangle indices " + read.triangles.Length);
		// This prints each animation's own name field, not its dictionary key.
		foreach (KeyValuePair<string, MeshAnimationSerializable> entry in read.animations) {
			MeshAnimationSerializable animation = entry.Value;
			Console.WriteLine("animation " + animation.name + ": frameCount " + animation.frameCount + ", frameSize " + animation.frameSize + ", frame values " + animation.floatFrames.Length);
		}
	}
}
