/*
 * xUnit tests of MeshAnimationSerializer over in-memory streams. They cover round trips of a
 * group, a lone animation and a key/value entry, an exact byte snapshot, reading a hand-built
 * message, merging into an existing group, and rejecting a subclass. Every Write and Read makes a
 * new serializer, so no state carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JALVEDOR.Animation.Model;
using Xunit;

public class MeshAnimationSerializerTests {
	/// <summary>
	/// ToArray copies every byte written, whatever the stream's position, so no rewind is needed.
	/// </summary>
	static byte[] Write(object value)
	{
		MemoryStream stream = new MemoryStream();
		new MeshAnimationSerializer().Serialize(stream, value);
		return stream.ToArray();
	}

	/// <summary>
	/// A null value asks for a new object. A non-null value is the object the merge test expects to
	/// be filled and returned.
	/// </summary>
	static object Read(byte[] bytes, object value, Type type)
	{
		return new MeshAnimationSerializer().Deserialize(new MemoryStream(bytes), value, type);
	}

	/// <summary>
	/// Sets every field so round trips check them all. The frame argument gives each animation
	/// distinct frame data: walk gets 0.25 and 1.25.
	/// </summary>
	static MeshAnimationSerializable Animation(string name, float frame)
	{
		return new MeshAnimationSerializable {
			floatFrames = new float[] { frame, frame + 1 },
			frameCount = 2,
			frameSize = 1,
			name = name,
			floatBonePositions = new float[] { 1, 2, 3 },
			floatBoneRotations = new float[] { 0, 0, 0, 1 },
			boneNames = new string[] { "root" }
		};
	}

	/// <summary>
	/// The class has no equality of its own, so fields are compared one by one. Assert.Equal
	/// compares arrays element by element.
	/// </summary>
	static void AssertEqual(MeshAnimationSerializable expected, MeshAnimationSerializable actual)
	{
		Assert.Equal(expected.floatFrames, actual.floatFrames);
		Assert.Equal(expected.frameCount, actual.frameCount);
		Assert.Equal(expected.frameSize, actual.frameSize);
		Assert.Equal(expected.name, actual.name);
		Assert.Equal(expected.floatBonePositions, actual.floatBonePositions);
		Assert.Equal(expected.floatBoneRotations, actual.floatBoneRotations);
		Assert.Equal(expected.boneNames, actual.boneNames);
	}

	[Fact]
	public void GroupRoundTripsEveryField()
	{
		MeshAnimationGroupSerializable group = new MeshAnimationGroupSerializable {
			floatUV = new float[] { 0, 0.5f, 1, 1 },
			triangles = new int[] { 0, 1, 2, 300 },
			animations = new Dictionary<string, MeshAnimationSerializable> {
				{ "walk", Animation("walk", 0.25f) },
				{ "run", Animation("run", -4) }
			},
			fps = 30,
			modelName = "knight",
			boneCount = 2,
			boneNames = new string[] { "root", "arm" }
		};

		MeshAnimationGroupSerializable read = (MeshAnimationGroupSerializable)Read(Write(group), null, typeof(MeshAnimationGroupSerializable));

		Assert.Equal(group.floatUV, read.floatUV);
		Assert.Equal(group.triangles, read.triangles);
		Assert.Equal(group.fps, read.fps);
		Assert.Equal(group.modelName, read.modelName);
		Assert.Equal(group.boneCount, read.boneCount);
		Assert.Equal(group.boneNames, read.boneNames);
		Assert.Equal(2, read.animations.Count);
		AssertEqual(group.animations["walk"], read.animations["walk"]);
		AssertEqual(group.animations["run"], read.animations["run"]);
	}

	[Fact]
	public void GroupWritesTheFieldTable()
	{
		MeshAnimationGroupSerializable group = new MeshAnimationGroupSerializable {
			floatUV = new float[0],
			triangles = new int[] { 1 },
			animations = new Dictionary<string, MeshAnimationSerializable> {
				{ "w", new MeshAnimationSerializable { frameCount = 3 } }
			},
			fps = 1,
			modelName = "a",
			boneCount = 2,
			boneNames = new string[] { "x", null }
		};

		// This is a fixed snapshot of the bytes written for this group. Any change to the layout
		// or field order of the output fails here.
		Assert.Equal(new byte[] {
			0x10, 1,
			0x1A, 7, 0x0A, 1, (byte)'w', 0x12, 2, 0x10, 3,
			0x25, 0, 0, 0x80, 0x3F,
			0x2A, 1, (byte)'a',
			0x30, 2,
			0x3A, 1, (byte)'x'
		}, Write(group));
		// A group with every field left at its default must write no bytes at all.
		Assert.Empty(Write(new MeshAnimationGroupSerializable()));
	}

	[Fact]
	public void GroupReadsPackedArraysSkipsUnknownFieldsAndMergesIntoAnExistingGroup()
	{
		byte[] message = {
			0x0A, 8, 0, 0, 0, 0x3F, 0, 0, 0xC0, 0x3F,
			0x12, 2, 5, 7,
			0x48, 1,
			0x1A, 7, 0x0A, 1, (byte)'n', 0x12, 2, 0x10, 3
		};

		MeshAnimationGroupSerializable read = (MeshAnimationGroupSerializable)Read(message, null, typeof(MeshAnimationGroupSerializable));
		Assert.Equal(new float[] { 0.5f, 1.5f }, read.floatUV);
		Assert.Equal(new int[] { 5, 7 }, read.triangles);
		Assert.Equal(3, read.animations["n"].frameCount);

		Dictionary<string, MeshAnimationSerializable> animations = new Dictionary<string, MeshAnimationSerializable> {
			{ "old", new MeshAnimationSerializable() }
		};
		MeshAnimationGroupSerializable existing = new MeshAnimationGroupSerializable {
			floatUV = new float[] { 9 },
			triangles = new int[] { 1 },
			animations = animations
		};
		// Merging must return the same instance. Per the asserts, arrays are appended after their
		// old contents ({9} becomes {9, 0.5, 1.5}), and the dictionary is kept by reference with
		// the new key added after "old".
		Assert.Same(existing, Read(message, existing, typeof(MeshAnimationGroupSerializable)));
		Assert.Equal(new float[] { 9, 0.5f, 1.5f }, existing.floatUV);
		Assert.Equal(new int[] { 1, 5, 7 }, existing.triangles);
		Assert.Same(animations, existing.animations);
		Assert.Equal(new string[] { "old", "n" }, animations.Keys);
	}

	[Fact]
	public void AnimationRoundTripsOnItsOwn()
	{
		MeshAnimationSerializable animation = Animation("idle", 7);

		AssertEqual(animation, (MeshAnimationSerializable)Read(Write(animation), null, typeof(MeshAnimationSerializable)));
	}

	[Fact]
	public void AnimationEntryRoundTripsFromANullValue()
	{
		KeyValuePair<string, MeshAnimationSerializable> entry = new KeyValuePair<string, MeshAnimationSerializable>("jump", Animation("jump", 2));

		// KeyValuePair is a struct, so the returned object is unboxed by the cast even though no
		// existing value was passed.
		KeyValuePair<string, MeshAnimationSerializable> read = (KeyValuePair<string, MeshAnimationSerializable>)Read(Write(entry), null, typeof(KeyValuePair<string, MeshAnimationSerializable>));

		Assert.Equal("jump", read.Key);
		AssertEqual(entry.Value, read.Value);
	}

	/// <summary>
	/// This empty subclass exists only to check that the serializer refuses types that are not
	/// exactly MeshAnimationSerializable.
	/// </summary>
	class ExtendedAnimation : MeshAnimationSerializable {
	}

	[Fact]
	public void SubclassedAnimationIsRejected()
	{
		MeshAnimationGroupSerializable group = new MeshAnimationGroupSerializable {
			animations = new Dictionary<string, MeshAnimationSerializable> { { "x", new ExtendedAnimation() } }
		};

		// The test expects the write to throw rather than silently write only the base-class
		// fields.
		Assert.Throws<InvalidOperationException>(() => Write(group));
	}
}
