/*
 * Encodes and decodes an animation group, its per-animation records and the string-keyed map
 * entries that join them, using hand-written protobuf-net reader and writer calls instead of
 * reflection. GetKeyImpl turns a type into its index in knownTypes, and Serialize and Deserialize
 * switch on that index to reach the matching Write or Read overload. A group's map is written as
 * repeated length-delimited entries, and each entry nests its animation as a further sub-message.
 * Reading walks field headers until the message ends, creating the target object when the first
 * field arrives and appending repeated values to any arrays it already holds. The only shared
 * state is the static knownTypes table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using JALVEDOR.Animation.Model;

public sealed class MeshAnimationSerializer : TypeModel {
	public MeshAnimationSerializer()
	{
	}

	/// <summary>
	/// The position of each type here is its integer key: 0 is the group, 1 the animation and 2 the
	/// map entry. Serialize and Deserialize switch on these same numbers, so any reordering must be
	/// repeated in both switches.
	/// </summary>
	static readonly Type[] knownTypes = new Type[] {
		typeof(MeshAnimationGroupSerializable),
		typeof(MeshAnimationSerializable),
		typeof(KeyValuePair<string, MeshAnimationSerializable>)
	};

		
	/// <summary>
	/// Writes fields 1 to 7 in order and leaves out zero, null and empty values, so a reader sees
	/// its own defaults for them. Repeated numbers are written unpacked, with one header per
	/// element: floatUV {0.5, 1} becomes two field-1 Fixed32 records.
	/// </summary>
	private static void Write(MeshAnimationGroupSerializable group, ProtoBuf.ProtoWriter writer) {
		#pragma warning disable 612
		// Only the exact type is accepted. A subclass makes ThrowUnexpectedSubtype throw, because
		// this writer would drop any fields the subclass adds.
		if (group.GetType() != typeof(MeshAnimationGroupSerializable)) { TypeModel.ThrowUnexpectedSubtype(typeof(MeshAnimationGroupSerializable), group.GetType()); }
		#pragma warning restore 612
		{
			float[] values = group.floatUV;
			// A null array and an empty one both write nothing, so a reader cannot tell them
			// apart.
			if (values != null && values.Length != 0) {
				float[] items = values;
				for (int i=0; i<items.Length; i++) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(items[i], writer);
				}
			}
		}
		{
			int[] values = group.triangles;
			if (values != null && values.Length != 0) {
				int[] items = values;
				for (int i=0; i<items.Length; i++) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(items[i], writer);
				}
			}
		}
		{
			Dictionary<string, MeshAnimationSerializable> values = group.animations;
			// Each pair becomes its own field-3 record. An empty dictionary writes no records, the
			// same as null.
			if (values != null) {
				Dictionary<string, MeshAnimationSerializable> items = values;
				foreach(KeyValuePair<string, MeshAnimationSerializable> entry in items)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// The entry is a struct, so no object instance is passed. EndSubItem must
					// follow to close the length prefix that this call opens.
					SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
					Write(entry, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			float value = group.fps;
			// An fps of 0 is not written, and neither is -0f, because it compares equal to 0.
			if (value != 0f) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
				ProtoBuf.ProtoWriter.WriteSingle(value, writer);
			}
		}
		{
			string value = group.modelName;
			if (value != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			int value = group.boneCount;
			if (value != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			string[] values = group.boneNames;
			if (values != null && values.Length != 0) {
				string[] items = values;
				for (int i=0; i<items.Length; i++) {
					// Null elements are skipped, so the array read back is shorter and later names
					// move down: {"a", null, "b"} reads back as {"a", "b"}.
					if (items[i] != null) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
						ProtoBuf.ProtoWriter.WriteString(items[i], writer);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Fills the group passed in, or creates one when it is null. Every case creates the object
	/// before touching it, so a null input is never dereferenced. Unknown field numbers are
	/// skipped, so newer data with extra fields still loads.
	/// </summary>
	private static MeshAnimationGroupSerializable Read(MeshAnimationGroupSerializable group, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					// Registers the new instance with the reader before any of its fields are set.
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					float[] existing = group.floatUV;
					float[] merged;
					List<float> values = new List<float>();
					// Accepts both encodings. In unpacked form TryReadFieldHeader keeps consuming
					// headers with the same number that follow directly. In packed form a single
					// length-delimited block is read until HasSubValue reports that nothing is
					// left.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
						
					// New values are appended after the existing array rather than replacing it.
					// With 3 existing values and 2 read, the result has 5, with the old ones
					// first. Occurrences of the field that are not next to each other also append,
					// one batch at a time.
					int count = (existing==null ? 0 : existing.Length);
					merged = new float[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					group.floatUV = merged;
				}
			}
			break;
			case 2: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					int[] existing = group.triangles;
					int[] merged;
					List<int> values = new List<int>();
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
						{
							values.Add(reader.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new int[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					group.triangles = merged;
				}
			}
			break;
			case 3: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					// Entries go through ICollection.Add, which on a Dictionary throws for a key
					// already present or a null key. An entry with no field 1 keeps a null key, so
					// adding it throws.
					Dictionary<string, MeshAnimationSerializable> animations = group.animations;
					Dictionary<string, MeshAnimationSerializable> original = animations;
					if (animations == null) {
						animations = new Dictionary<string, MeshAnimationSerializable>();
					}
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							KeyValuePair<string, MeshAnimationSerializable> entry = default(KeyValuePair<string, MeshAnimationSerializable>);
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each entry starts from default, a null key and a null value, so it
							// takes only what its own sub-message holds.
							entry = Read(entry, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							((ICollection<KeyValuePair<string, MeshAnimationSerializable>>)animations).Add(entry);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
						
					// The dictionary is stored back only when a new one was created here; an
					// existing dictionary was filled in place.
					original = original == animations ? null : animations;
					if (original != null) {
						group.animations = original;
					}
				}
			}
			break;
			case 4: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					// A scalar is overwritten each time it appears, so the last occurrence in the
					// stream wins.
					float value = reader.ReadSingle();
					group.fps=value;
				}
			}
			break;
			case 5: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					string value = reader.ReadString();
					// A null result from ReadString leaves the current name untouched.
					if (value != null) {
						group.modelName=value;
					}
				}
			}
			break;
			case 6: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					int value = reader.ReadInt32();
					group.boneCount=value;
				}
			}
			break;
			case 7: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				{
					string[] existing = group.boneNames;
					string[] merged;
					List<string> values = new List<string>();
					{
						int fieldNumber = reader.FieldNumber;
						do {
							// Strings have no packed form, so only repeated headers are read here.
							values.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new string[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					group.boneNames = merged;
				}
			}
			break;
			default: {
				if (group == null) {
					MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					group = created;
				}
				reader.SkipField();
			}
			break;
			}
		}
		// A message with no fields still produces an object, so callers never get null back.
		if (group == null) {
			MeshAnimationGroupSerializable created = new MeshAnimationGroupSerializable();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			group = created;
		}
		return group;
	}
	
	/// <summary>
	/// Writes the animation's fields 1 to 7 with the same rules as the group writer: defaults and
	/// empty arrays are left out, numeric arrays are unpacked and null bone names are dropped.
	/// </summary>
	private static void Write(MeshAnimationSerializable animation, ProtoBuf.ProtoWriter writer) {
		#pragma warning disable 612
		// An exact type match is required for the same reason as in the group writer.
		if (animation.GetType() != typeof(MeshAnimationSerializable)) { TypeModel.ThrowUnexpectedSubtype(typeof(MeshAnimationSerializable), animation.GetType()); }
		#pragma warning restore 612
		{
			float[] values = animation.floatFrames;
			if (values != null && values.Length != 0) {
				float[] items = values;
				for (int i=0; i<items.Length; i++) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(items[i], writer);
				}
			}
		}
		{
			int value = animation.frameCount;
			// frameCount and frameSize of 0 are omitted, and the reader then leaves the object's
			// own values in place.
			if (value != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			int value = animation.frameSize;
			if (value != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		{
			string value = animation.name;
			if (value != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			float[] values = animation.floatBonePositions;
			if (values != null && values.Length != 0) {
				float[] items = values;
				for (int i=0; i<items.Length; i++) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(items[i], writer);
				}
			}
		}
		{
			float[] values = animation.floatBoneRotations;
			if (values != null && values.Length != 0) {
				float[] items = values;
				for (int i=0; i<items.Length; i++) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(items[i], writer);
				}
			}
		}
		{
			string[] values = animation.boneNames;
			if (values != null && values.Length != 0) {
				string[] items = values;
				for (int i=0; i<items.Length; i++) {
					if (items[i] != null) {
						ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
						ProtoBuf.ProtoWriter.WriteString(items[i], writer);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Mirrors the group reader. Arrays accept packed or unpacked data and are appended to, scalars
	/// take their last value and unknown fields are skipped.
	/// </summary>
	private static MeshAnimationSerializable Read(MeshAnimationSerializable animation, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					float[] existing = animation.floatFrames;
					float[] merged;
					List<float> values = new List<float>();
					// floatFrames, floatBonePositions and floatBoneRotations all decode the same
					// way, so a change to one should be made to all three.
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new float[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					animation.floatFrames = merged;
				}
			}
			break;
			case 2: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					int value = reader.ReadInt32();
					// A negative value written by WriteInt32 reads back unchanged, because both
					// sides use the same Variant int32 encoding.
					animation.frameCount=value;
				}
			}
			break;
			case 3: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					int value = reader.ReadInt32();
					animation.frameSize=value;
				}
			}
			break;
			case 4: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					string value = reader.ReadString();
					if (value != null) {
						animation.name=value;
					}
				}
			}
			break;
			case 5: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					float[] existing = animation.floatBonePositions;
					float[] merged;
					List<float> values = new List<float>();
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new float[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					animation.floatBonePositions = merged;
				}
			}
			break;
			case 6: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					float[] existing = animation.floatBoneRotations;
					float[] merged;
					List<float> values = new List<float>();
					if (reader.WireType != ProtoBuf.WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadSingle());
						} while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
						{
							values.Add(reader.ReadSingle());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new float[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					animation.floatBoneRotations = merged;
				}
			}
			break;
			case 7: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				{
					// As in the group, null names were never written, so this array holds only the
					// non-null names.
					string[] existing = animation.boneNames;
					string[] merged;
					List<string> values = new List<string>();
					{
						int fieldNumber = reader.FieldNumber;
						do {
							values.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
						
					int count = (existing==null ? 0 : existing.Length);
					merged = new string[count + values.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					values.CopyTo(merged, count);
					animation.boneNames = merged;
				}
			}
			break;
			default: {
				if (animation == null) {
					MeshAnimationSerializable created = new MeshAnimationSerializable();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					animation = created;
				}
				reader.SkipField();
			}
			break;
			}
		}
		if (animation == null) {
			MeshAnimationSerializable created = new MeshAnimationSerializable();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			animation = created;
		}
		return animation;
	}
	
	/// <summary>
	/// Writes the key as field 1 and the animation as a nested field-2 sub-message. A null key or
	/// value is left out, and the reader then keeps the incoming pair's part for it.
	/// </summary>
	private static void Write(KeyValuePair<string, MeshAnimationSerializable> entry, ProtoBuf.ProtoWriter writer) {
		{
			string key = entry.Key;
			if (key != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(key, writer);
			}
		}
		{
			MeshAnimationSerializable animation = entry.Value;
			if (animation != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// The animation is passed as the instance, unlike the struct entry, so the writer
				// can track the object it is writing.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(animation, writer);
				Write(animation, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
	
	/// <summary>
	/// Starts from the incoming pair's key and value, then rebuilds the pair at the end, because a
	/// KeyValuePair cannot be changed in place.
	/// </summary>
	private static KeyValuePair<string, MeshAnimationSerializable> Read(KeyValuePair<string, MeshAnimationSerializable> entry, ProtoBuf.ProtoReader reader) {
		string key = entry.Key;
		MeshAnimationSerializable animation = entry.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
			case 1: {
				string readKey = reader.ReadString();
				if (readKey != null) {
					key = readKey;
				}
			}
			break;
			case 2: {
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				// Passing the current animation in means a repeated field 2 merges into the same
				// object instead of replacing it.
				animation = Read(animation, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
			}
			break;
			default: {
				reader.SkipField();
			}
			break;
			}
		}
		// With neither field present, this returns the incoming pair's key and value unchanged.
		return new KeyValuePair<string, MeshAnimationSerializable>(key,animation);
	}
	
	protected override int GetKeyImpl(Type type)
	{
		// Array.IndexOf gives -1 for a type that is not listed, which tells the base model the
		// type is not handled here.
		return Array.IndexOf(knownTypes, type);
	}

	/// <summary>
	/// A key outside 0 to 2 writes nothing.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest) {
		switch (key) {
		case 0:
			Write((MeshAnimationGroupSerializable)value, dest);
			break;
		case 1:
			Write((MeshAnimationSerializable)value, dest);
			break;
		case 2:
			Write((KeyValuePair<string, MeshAnimationSerializable>)value, dest);
			break;
		}
	}
	/// <summary>
	/// The incoming value is cast to the key's type, so it must be null or of that exact type. A
	/// key outside the table returns null.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source) {
		switch (key) {
		case 0: return Read((MeshAnimationGroupSerializable)value, source);
		case 1: return Read((MeshAnimationSerializable)value, source);
		// The entry goes through a helper because a null object cannot be unboxed to the struct.
		case 2: return ReadAnimationEntry(value, source);
		default: return null;
		}
	}

	/// <summary>
	/// Unboxes a pair that was passed in, or starts from an empty default pair when value is null,
	/// which avoids a NullReferenceException from unboxing null.
	/// </summary>
	internal static object ReadAnimationEntry(object value, ProtoBuf.ProtoReader reader) {
		if (value != null) {
			return Read((KeyValuePair<string, MeshAnimationSerializable>)value, reader);
		}
		return Read(default(KeyValuePair<string, MeshAnimationSerializable>), reader);
	}
}
