/*
 * Converts a tree of Data objects to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, using one explicit Write and Read pair per type
 * instead of reflection. A Root holds a GameData, arrays of Theme and QuestLevel, and a quest
 * Theme; a Theme holds Level and Episode arrays; a QuestLevel holds one Level. Each parent writes
 * or reads its children inside length-delimited sub-items by calling the matching overload.
 * GetKeyImpl maps a Type to its position in knownTypes, and Serialize and Deserialize switch on
 * that position. Writers omit zero, false and null members, and readers merge into a supplied
 * object, appending to arrays it already holds.
 */
using Data;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

/// <summary>
/// Derives from TypeModel so protobuf-net can use it as the model. The base class asks GetKeyImpl
/// for a type's key and then calls Serialize or Deserialize with that key. Every private overload
/// below handles exactly one concrete Data type and shares no state with the others beyond the
/// static knownTypes table.
/// </summary>
public sealed class DataBuilder : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Holds no instance state, because all behaviour lives in static methods and the static
	/// knownTypes table, so any two instances act the same.
	/// </summary>
	public DataBuilder()
	{
	}

	/// <summary>
	/// The array order defines the integer keys: Episode 0, GameData 1, Level 2, QuestLevel 3, Root
	/// 4, Theme 5. The case labels in Serialize and Deserialize use the same numbers, so inserting,
	/// removing or reordering a type here must be matched in both switches, or values will be cast
	/// to the wrong type.
	/// </summary>
	private static readonly Type[] knownTypes = new Type[] { typeof(Data.Episode), typeof(Data.GameData), typeof(Data.Level), typeof(Data.QuestLevel), typeof(Data.Root), typeof(Data.Theme) };

	/// <summary>
	/// Writes the five Episode members as fields 1 to 5 in ascending order. Strings use the
	/// length-delimited wire type and ints the varint wire type. A null string or a zero int is
	/// left out, so decoding it later leaves whatever value the target object already held for that
	/// member instead of setting it to null or zero.
	/// </summary>
	private static void Write(Data.Episode castObj, ProtoWriter dest)
	{
		// Accepts only the exact Episode type. An instance of a derived type makes
		// ThrowUnexpectedSubtype raise an exception, because this writer lists only Episode's own
		// members and would silently drop anything a subclass adds.
		if (castObj.GetType() != typeof(Data.Episode))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.Episode), castObj.GetType());
		}
		// Field 1 is length-delimited: the header, then the UTF-8 byte count, then the bytes. An
		// empty string is still written, because only null is skipped here.
		if (castObj.key != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.key, dest);
		}
		// A zero Index writes nothing. For example, Index = 4 produces the header byte 0x10 (field
		// 2, varint) followed by 0x04. A negative Index such as -1 takes ten bytes, because
		// WriteInt32 with the varint wire type sign-extends the value to 64 bits.
		if (castObj.Index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.Index, dest);
		}
		// count is a string, so it is written length-delimited like key and not as a varint, even
		// though field 3 sits among the numeric fields.
		if (castObj.count != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.count, dest);
		}
		// requireStarCount and rewardCoin follow the same zero-skipping rule as Index. An Episode
		// with every member at its default therefore encodes to zero bytes, and the reader turns
		// that back into a fresh Episode.
		if (castObj.requireStarCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.requireStarCount, dest);
		}
		if (castObj.rewardCoin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.rewardCoin, dest);
		}
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the enclosing sub-item
	/// or of the stream. castObj is either an existing Episode to merge into or null. When it is
	/// null, an Episode is created at the first field seen, or after the loop if no field arrived.
	/// The method therefore never returns null, and callers such as the Theme reader rely on
	/// getting an instance back.
	/// </summary>
	private static Data.Episode Read(Data.Episode castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// Scratch holder for string fields, reassigned in each branch before use, so no value
			// carries over from one loop pass to the next.
			global::System.String tmpString;
			if (fieldNumber == 1)
			{
				// Creation is deferred until a field actually arrives. NoteObject registers the
				// new instance with the reader before any member is filled. Every branch repeats
				// this check because any field may be the first one in the message.
				if (castObj == null)
				{
					castObj = new Data.Episode();
					ProtoReader.NoteObject(castObj, source);
				}
				// A null result leaves the existing key unchanged. When merging into an existing
				// Episode, a key that was already set is kept in that case rather than being
				// cleared.
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.key = tmpString;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (castObj == null)
				{
					castObj = new Data.Episode();
					ProtoReader.NoteObject(castObj, source);
				}
				// Scalars overwrite: if field 2 appears twice, as can happen when two encoded
				// Episodes are concatenated, the later value wins.
				castObj.Index = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 3)
			{
				if (castObj == null)
				{
					castObj = new Data.Episode();
					ProtoReader.NoteObject(castObj, source);
				}
				// Same null-guarded string assignment as field 1, targeting count.
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.count = tmpString;
				}
				continue;
			}
			if (fieldNumber == 4)
			{
				if (castObj == null)
				{
					castObj = new Data.Episode();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.requireStarCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 5)
			{
				if (castObj == null)
				{
					castObj = new Data.Episode();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.rewardCoin = source.ReadInt32();
				continue;
			}
			// Any field number without a branch above, such as 6, still forces the object to exist
			// and then has its payload skipped by SkipField. Input carrying extra fields therefore
			// decodes without error, and those extra values are dropped.
			if (castObj == null)
			{
				castObj = new Data.Episode();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		// An empty message, such as a sub-item of length 0, reaches this point with castObj still
		// null and yields a fresh default Episode rather than null.
		if (castObj == null)
		{
			castObj = new Data.Episode();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// GameData carries only key, as field 1. A GameData with a null key writes nothing, which
	/// still forms a valid zero-length sub-message when the Root writer frames it.
	/// </summary>
	private static void Write(Data.GameData castObj, ProtoWriter dest)
	{
		// Rejects subclasses of GameData for the same reason as the Episode writer: only the
		// members listed here would be written.
		if (castObj.GetType() != typeof(Data.GameData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.GameData), castObj.GetType());
		}
		if (castObj.key != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.key, dest);
		}
	}

	/// <summary>
	/// Uses the same loop as the Episode reader but recognises only field 1. Every other field
	/// number creates the object if needed and is then skipped, so the method still returns an
	/// instance for empty or unknown-only input.
	/// </summary>
	private static Data.GameData Read(Data.GameData castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			global::System.String tmpString;
			if (fieldNumber == 1)
			{
				if (castObj == null)
				{
					castObj = new Data.GameData();
					ProtoReader.NoteObject(castObj, source);
				}
				// A null string from the reader keeps any key already present on a merged
				// GameData.
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.key = tmpString;
				}
				continue;
			}
			if (castObj == null)
			{
				castObj = new Data.GameData();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		if (castObj == null)
		{
			castObj = new Data.GameData();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// Writes Level's members as fields 1 to 101 in ascending order, leaving out null arrays, zero
	/// numbers and false flags. Each element of an int or bool array gets its own header, so three
	/// panels produce three field-2 entries rather than one packed block; the Level reader accepts
	/// both layouts. Numbers 39, 40 and 42 are never written by this method.
	/// </summary>
	private static void Write(Data.Level castObj, ProtoWriter dest)
	{
		// Exact-type check as in the other writers. A subclass of Level is refused, not written
		// partially.
		if (castObj.GetType() != typeof(Data.Level))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.Level), castObj.GetType());
		}
		if (castObj.key != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.key, dest);
		}
		// A null panels array writes nothing, and so does an empty one, so after a round trip the
		// reader sees no field 2 in either case and leaves the target's existing array as it was.
		if (castObj.panels != null)
		{
			for (int i = 0; i < castObj.panels.Length; i++)
			{
				// Example: panels = {5, 0} writes 0x10 0x05 0x10 0x00. Zero elements are kept,
				// because the zero-skipping rule applies to single values, not to array items;
				// dropping them would shift every later index.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.panels[i], dest);
			}
		}
		// strengths, shaded, pieces and colors use the same one-header-per-element layout with
		// field numbers 3 to 6. Element order is preserved, because the reader appends values in
		// the order they arrive.
		if (castObj.strengths != null)
		{
			for (int i = 0; i < castObj.strengths.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.strengths[i], dest);
			}
		}
		if (castObj.shaded != null)
		{
			for (int i = 0; i < castObj.shaded.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.shaded[i], dest);
			}
		}
		if (castObj.pieces != null)
		{
			for (int i = 0; i < castObj.pieces.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.pieces[i], dest);
			}
		}
		if (castObj.colors != null)
		{
			for (int i = 0; i < castObj.colors.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.colors[i], dest);
			}
		}
		// Null entries inside panelInfos are not written. For example, a three-element array with
		// a null in the middle is read back as two elements, and the entry that was at index 2
		// ends up at index 1.
		if (castObj.panelInfos != null)
		{
			for (int i = 0; i < castObj.panelInfos.Length; i++)
			{
				if (castObj.panelInfos[i] != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(castObj.panelInfos[i], dest);
				}
			}
		}
		// startPieces are bools sent as varints, one per element, 1 for true and 0 for false.
		// False elements are still written so positions survive, unlike the single flags below.
		if (castObj.startPieces != null)
		{
			for (int i = 0; i < castObj.startPieces.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(castObj.startPieces[i], dest);
			}
		}
		// Single flags are written only when true. A false flag produces no bytes, and decoding
		// then leaves the target's current value for that member.
		if (castObj.isTimerGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isTimerGame, dest);
		}
		if (castObj.isMaxMovesGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isMaxMovesGame, dest);
		}
		if (castObj.isFairyGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isFairyGame, dest);
		}
		if (castObj.isClearShadedGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isClearShadedGame, dest);
		}
		if (castObj.isClearChocolateGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isClearChocolateGame, dest);
		}
		if (castObj.isGetTypesGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isGetTypesGame, dest);
		}
		if (castObj.isTreasureGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isTreasureGame, dest);
		}
		if (castObj.isSpecialJewelGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isSpecialJewelGame, dest);
		}
		if (castObj.isPenguinGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isPenguinGame, dest);
		}
		if (castObj.isYetiGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isYetiGame, dest);
		}
		// givenTime is a float, so it uses the Fixed32 wire type: the tag for field 19 is 157,
		// encoded as 0x9D 0x01, followed by four little-endian bytes. The != 0 test is also false
		// for -0.0, so negative zero is omitted as well.
		if (castObj.givenTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(castObj.givenTime, dest);
		}
		// allowedMoves and the other int scalars follow the rule shown for Episode.Index: nothing
		// for zero, one varint otherwise, ten bytes for negatives.
		if (castObj.allowedMoves != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.allowedMoves, dest);
		}
		if (castObj.scoreRequiredWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.scoreRequiredWin, dest);
		}
		if (castObj.scoreEndsGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.scoreEndsGame, dest);
		}
		// scoreToReach is repeated field 23. Its elements, including zeros, are written in index
		// order, and the reader appends them in that same order.
		if (castObj.scoreToReach != null)
		{
			for (int i = 0; i < castObj.scoreToReach.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.scoreToReach[i], dest);
			}
		}
		if (castObj.shadesRequiredWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.shadesRequiredWin, dest);
		}
		if (castObj.shadesEndsGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.shadesEndsGame, dest);
		}
		if (castObj.chocolateRequiredWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.chocolateRequiredWin, dest);
		}
		if (castObj.chocolateEndsGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.chocolateEndsGame, dest);
		}
		if (castObj.typesRequiredWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.typesRequiredWin, dest);
		}
		if (castObj.typesEndsGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.typesEndsGame, dest);
		}
		// numToGet is repeated field 30 with the same per-element varint layout. A null array
		// writes no entries.
		if (castObj.numToGet != null)
		{
			for (int i = 0; i < castObj.numToGet.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.numToGet[i], dest);
			}
		}
		if (castObj.treasureRequiredWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.treasureRequiredWin, dest);
		}
		if (castObj.treasureEndsGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.treasureEndsGame, dest);
		}
		if (castObj.enableTreasure)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableTreasure, dest);
		}
		// icePop through chanceToSpawn are four independent int scalars with fields 34 to 37. Each
		// is omitted when zero.
		if (castObj.icePop != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.icePop, dest);
		}
		if (castObj.icecreamCone != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.icecreamCone, dest);
		}
		if (castObj.maxOnScreen != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxOnScreen, dest);
		}
		if (castObj.chanceToSpawn != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.chanceToSpawn, dest);
		}
		if (castObj.treasureGoal != null)
		{
			for (int i = 0; i < castObj.treasureGoal.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.treasureGoal[i], dest);
			}
		}
		// After field 38 the next number written is 41. This writer has no members for 39 and 40,
		// and the Level reader skips those numbers if it meets them.
		if (castObj.normalProbability != null)
		{
			for (int i = 0; i < castObj.normalProbability.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.normalProbability[i], dest);
			}
		}
		// Field 43 follows 41 because 42 is not produced by this writer; the reader also skips 42.
		if (castObj.enableTimeBomb)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableTimeBomb, dest);
		}
		if (castObj.movePerTimeBomb != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerTimeBomb, dest);
		}
		if (castObj.minTimeBombCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minTimeBombCount, dest);
		}
		if (castObj.maxTimeBombCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxTimeBombCount, dest);
		}
		if (castObj.defaultFallBackTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.defaultFallBackTime, dest);
		}
		// fallBackTime is a repeated field (48), while defaultFallBackTime just above is a single
		// int (47). The two are encoded independently.
		if (castObj.fallBackTime != null)
		{
			for (int i = 0; i < castObj.fallBackTime.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.fallBackTime[i], dest);
			}
		}
		if (castObj.enableSpiralSnow)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableSpiralSnow, dest);
		}
		if (castObj.movePerSpiralSnow != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerSpiralSnow, dest);
		}
		if (castObj.minSpiralSnowCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minSpiralSnowCount, dest);
		}
		if (castObj.maxSpiralSnowCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxSpiralSnowCount, dest);
		}
		// specialJewels, penguinSpawn, mysteryPieceConvertProbability, chameleonSpawnColumn,
		// attackConvertProbability, yetiBallSpawnColumn, portalTypes, portalIndices,
		// defaultSpawnColumn, bossAttackConvertProbability and treasureSpawnColumn all use the
		// same null-guarded, one-header-per-element loop as panels.
		if (castObj.specialJewels != null)
		{
			for (int i = 0; i < castObj.specialJewels.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.specialJewels[i], dest);
			}
		}
		if (castObj.maxPenguinOnScreen != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxPenguinOnScreen, dest);
		}
		if (castObj.numberOfPenguin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.numberOfPenguin, dest);
		}
		if (castObj.penguinSpawn != null)
		{
			for (int i = 0; i < castObj.penguinSpawn.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.penguinSpawn[i], dest);
			}
		}
		if (castObj.chanceToPenguinSpawn != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.chanceToPenguinSpawn, dest);
		}
		// enableMysteryPiece is written only when true, like the other flags. The mystery-piece
		// ints that follow are written independently of it, so a false flag with non-zero counts
		// still puts those counts on the wire.
		if (castObj.enableMysteryPiece)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableMysteryPiece, dest);
		}
		if (castObj.movePerMysteryPiece != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerMysteryPiece, dest);
		}
		if (castObj.minMysteryPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minMysteryPieceCount, dest);
		}
		if (castObj.maxMysteryPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxMysteryPieceCount, dest);
		}
		if (castObj.mysteryPieceConvertProbability != null)
		{
			for (int i = 0; i < castObj.mysteryPieceConvertProbability.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(62, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.mysteryPieceConvertProbability[i], dest);
			}
		}
		if (castObj.enableChameleon)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(63, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableChameleon, dest);
		}
		if (castObj.movePerChameleon != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(64, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerChameleon, dest);
		}
		if (castObj.minChameleonPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(65, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minChameleonPieceCount, dest);
		}
		if (castObj.maxChameleonPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(66, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxChameleonPieceCount, dest);
		}
		if (castObj.chameleonSpawnColumn != null)
		{
			for (int i = 0; i < castObj.chameleonSpawnColumn.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(67, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.chameleonSpawnColumn[i], dest);
			}
		}
		// yetiHealth through maxYetiAttackCount are plain int scalars, fields 68 to 74, each
		// omitted when zero.
		if (castObj.yetiHealth != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(68, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.yetiHealth, dest);
		}
		if (castObj.attackPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(69, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.attackPerMove, dest);
		}
		if (castObj.yetiBallDropProbability != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(70, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.yetiBallDropProbability, dest);
		}
		if (castObj.minYetiBallPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(71, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minYetiBallPieceCount, dest);
		}
		if (castObj.maxYetiBallPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(72, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxYetiBallPieceCount, dest);
		}
		if (castObj.minYetiAttackCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(73, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minYetiAttackCount, dest);
		}
		if (castObj.maxYetiAttackCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(74, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxYetiAttackCount, dest);
		}
		if (castObj.attackConvertProbability != null)
		{
			for (int i = 0; i < castObj.attackConvertProbability.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(75, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.attackConvertProbability[i], dest);
			}
		}
		if (castObj.yetiBallSpawnColumn != null)
		{
			for (int i = 0; i < castObj.yetiBallSpawnColumn.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(76, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.yetiBallSpawnColumn[i], dest);
			}
		}
		// episodeIdx is a single int, unlike the arrays around it, and a zero value is omitted
		// like the other scalars.
		if (castObj.episodeIdx != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(77, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.episodeIdx, dest);
		}
		if (castObj.portalTypes != null)
		{
			for (int i = 0; i < castObj.portalTypes.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(78, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.portalTypes[i], dest);
			}
		}
		if (castObj.portalIndices != null)
		{
			for (int i = 0; i < castObj.portalIndices.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(79, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.portalIndices[i], dest);
			}
		}
		if (castObj.defaultSpawnColumn != null)
		{
			for (int i = 0; i < castObj.defaultSpawnColumn.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(80, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.defaultSpawnColumn[i], dest);
			}
		}
		// The per-move spawn counts in fields 81 to 86 are independent scalars. None of them
		// depends on its matching enable flag being written.
		if (castObj.movePerTreasure != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(81, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerTreasure, dest);
		}
		if (castObj.treasureSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(82, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.treasureSpawnCountPerMove, dest);
		}
		if (castObj.spiralSnowSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(83, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.spiralSnowSpawnCountPerMove, dest);
		}
		if (castObj.timeBombSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(84, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.timeBombSpawnCountPerMove, dest);
		}
		if (castObj.mysteryPieceSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(85, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.mysteryPieceSpawnCountPerMove, dest);
		}
		if (castObj.chameleonSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(86, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.chameleonSpawnCountPerMove, dest);
		}
		if (castObj.numberOfFairy != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(87, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.numberOfFairy, dest);
		}
		if (castObj.fairyPieceSpawnCountPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(88, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.fairyPieceSpawnCountPerMove, dest);
		}
		if (castObj.movePerFairyPiece != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(89, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.movePerFairyPiece, dest);
		}
		if (castObj.minFairyPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(90, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minFairyPieceCount, dest);
		}
		if (castObj.maxFairyPieceCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(91, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxFairyPieceCount, dest);
		}
		if (castObj.enableFairyPiece)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(92, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.enableFairyPiece, dest);
		}
		// isBossGame is written only when true. bossHealth through bossHealCount follow as
		// zero-skipping ints in fields 94 to 99.
		if (castObj.isBossGame)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(93, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isBossGame, dest);
		}
		if (castObj.bossHealth != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(94, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.bossHealth, dest);
		}
		if (castObj.bossType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(95, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.bossType, dest);
		}
		if (castObj.minBossAttackCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(96, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.minBossAttackCount, dest);
		}
		if (castObj.maxBossAttackCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(97, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.maxBossAttackCount, dest);
		}
		if (castObj.bossActionPerMove != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(98, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.bossActionPerMove, dest);
		}
		if (castObj.bossHealCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(99, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.bossHealCount, dest);
		}
		if (castObj.bossAttackConvertProbability != null)
		{
			for (int i = 0; i < castObj.bossAttackConvertProbability.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.bossAttackConvertProbability[i], dest);
			}
		}
		// treasureSpawnColumn is the highest field, 101. Its tag, like every tag for a field above
		// 15, takes two bytes, because a one-byte varint tag holds field numbers only up to 15.
		if (castObj.treasureSpawnColumn != null)
		{
			for (int i = 0; i < castObj.treasureSpawnColumn.Length; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(castObj.treasureSpawnColumn[i], dest);
			}
		}
	}

	/// <summary>
	/// Matches fieldNumber against one if test per Level member, accepting fields in any order, not
	/// only the order the writer uses. Scalars overwrite the current value. Array fields append to
	/// whatever array castObj already holds, so reading two encoded Levels into the same object
	/// concatenates their arrays. Like the other readers, it returns a non-null Level even for
	/// empty input.
	/// </summary>
	private static Data.Level Read(Data.Level castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// Scratch variables shared by the array branches. Each branch reassigns them before
			// reading from them, so no value leaks from one field into the next.
			global::System.String tmpString;
			int[] tmpI32Array;
			int[] tmpI32SrcArray;
			global::System.Collections.Generic.List<global::System.Int32> tmpI32Sequence;
			global::System.Int32 i;
			int tmpI32len;
			// Key arrives length-delimited, and a null result keeps any key already set on a
			// merged Level.
			if (fieldNumber == 1)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.key = tmpString;
				}
				continue;
			}
			// Fields 2 to 6 share one pattern: capture the existing array, collect the incoming
			// values in a list, then build a new array holding the old values followed by the new
			// ones.
			if (fieldNumber == 2)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				// The current array is captured before anything is read so the new values can be
				// placed after its contents instead of replacing them.
				tmpI32Array = castObj.panels;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				// The length-delimited wire type means a packed block; any other wire type means
				// one varint per header. Example: {3, 7} unpacked arrives as 0x10 0x03 0x10 0x07,
				// and packed as 0x12 0x02 0x03 0x07.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					// TryReadFieldHeader consumes the next header only if it carries this same
					// field number. A run of consecutive entries is therefore gathered in one
					// pass, and a header for a different field is left for the outer loop.
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					// StartSubItem limits reading to the packed block's length, and HasSubValue
					// stays true until that length is used up. EndSubItem must receive the same
					// token to restore the outer limit, so a later field is not read as part of
					// the block.
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				// A null existing array counts as length 0, so the first read of this field
				// creates an array of exactly the values just read.
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				// Example: an existing length of 3 and 2 new values give a 5-element array, with
				// the old values at 0..2 and the new ones at 3..4.
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				// Array.Copy is skipped when there is nothing to carry over, which also means a
				// null source array is never passed to it.
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				// The new array is assigned even when zero values were read. For example, a packed
				// block of length 0 turns a null panels into an empty array.
				if (tmpI32Array != null)
				{
					castObj.panels = tmpI32Array;
				}
				continue;
			}
			// Same append logic as field 2, targeting strengths. Packed and unpacked runs of field
			// 3 can be mixed, and each run is appended in arrival order.
			if (fieldNumber == 3)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.strengths;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.strengths = tmpI32Array;
				}
				continue;
			}
			// Same append logic, targeting shaded.
			if (fieldNumber == 4)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.shaded;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.shaded = tmpI32Array;
				}
				continue;
			}
			// Same append logic, targeting pieces.
			if (fieldNumber == 5)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.pieces;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.pieces = tmpI32Array;
				}
				continue;
			}
			// Same append logic, targeting colors.
			if (fieldNumber == 6)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.colors;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.colors = tmpI32Array;
				}
				continue;
			}
			// Strings cannot be packed, so there is no wire type test here. Each entry has its own
			// header, and consecutive entries are gathered with TryReadFieldHeader as in the
			// unpacked int case.
			if (fieldNumber == 7)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				global::System.String[] tmpStringArray = castObj.panelInfos;
				global::System.String[] tmpStringSrcArray;
				global::System.Collections.Generic.List<global::System.String> tmpStringSequence = new global::System.Collections.Generic.List<global::System.String>();
				int pushFieldNumber = source.FieldNumber;
				do
				{
					// Each header contributes exactly one entry, so the appended part has one
					// element per field-7 header received.
					tmpStringSequence.Add(source.ReadString());
				} while (source.TryReadFieldHeader(pushFieldNumber));
				int tmpStringlen;
				tmpStringSrcArray = tmpStringArray;
				// Appends after existing entries: two existing panelInfos and three incoming give
				// five, with the new ones at indices 2..4.
				tmpStringlen = ((tmpStringSrcArray == null) ? (0) : (tmpStringSrcArray.Length));
				tmpStringArray = new global::System.String[tmpStringlen + tmpStringSequence.Count];
				if (tmpStringlen != 0)
				{
					Array.Copy(tmpStringSrcArray, 0, tmpStringArray, 0, tmpStringlen);
				}
				tmpStringSequence.CopyTo(tmpStringArray, tmpStringlen);
				if (tmpStringArray != null)
				{
					castObj.panelInfos = tmpStringArray;
				}
				continue;
			}
			// Booleans take the same packed-or-unpacked path as the int arrays, with each varint
			// decoded by ReadBoolean.
			if (fieldNumber == 8)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				global::System.Boolean[] tmpBooleanArray = castObj.startPieces;
				global::System.Boolean[] tmpBooleanSrcArray;
				global::System.Collections.Generic.List<global::System.Boolean> tmpBooleanSequence = new global::System.Collections.Generic.List<global::System.Boolean>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpBooleanSequence.Add(source.ReadBoolean());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpBooleanSequence.Add(source.ReadBoolean());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				int tmpBooleanlen;
				tmpBooleanSrcArray = tmpBooleanArray;
				// As with the int arrays, a null startPieces counts as length 0 before the new
				// values are appended.
				tmpBooleanlen = ((tmpBooleanSrcArray == null) ? (0) : (tmpBooleanSrcArray.Length));
				tmpBooleanArray = new global::System.Boolean[tmpBooleanlen + tmpBooleanSequence.Count];
				if (tmpBooleanlen != 0)
				{
					Array.Copy(tmpBooleanSrcArray, 0, tmpBooleanArray, 0, tmpBooleanlen);
				}
				tmpBooleanSequence.CopyTo(tmpBooleanArray, tmpBooleanlen);
				if (tmpBooleanArray != null)
				{
					castObj.startPieces = tmpBooleanArray;
				}
				continue;
			}
			// Scalar flag: the last occurrence wins, and an absent field 9 leaves castObj's
			// current value in place. Fields 10 to 18 follow the same rule.
			if (fieldNumber == 9)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isTimerGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 10)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isMaxMovesGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 11)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isFairyGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 12)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isClearShadedGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 13)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isClearChocolateGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 14)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isGetTypesGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 15)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isTreasureGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 16)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isSpecialJewelGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 17)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isPenguinGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 18)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isYetiGame = source.ReadBoolean();
				continue;
			}
			// ReadSingle expects the four-byte Fixed32 payload that the writer produces for
			// givenTime.
			if (fieldNumber == 19)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.givenTime = source.ReadSingle();
				continue;
			}
			// Single int, overwritten by each occurrence of field 20.
			if (fieldNumber == 20)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.allowedMoves = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 21)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.scoreRequiredWin = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 22)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.scoreEndsGame = source.ReadBoolean();
				continue;
			}
			// scoreToReach uses the int-array append logic, accepting both packed and unpacked
			// runs of field 23.
			if (fieldNumber == 23)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.scoreToReach;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.scoreToReach = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 24)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.shadesRequiredWin = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 25)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.shadesEndsGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 26)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.chocolateRequiredWin = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 27)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.chocolateEndsGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 28)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.typesRequiredWin = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 29)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.typesEndsGame = source.ReadBoolean();
				continue;
			}
			// numToGet uses the same append logic for field 30.
			if (fieldNumber == 30)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.numToGet;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.numToGet = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 31)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.treasureRequiredWin = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 32)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.treasureEndsGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 33)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableTreasure = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 34)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.icePop = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 35)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.icecreamCone = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 36)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxOnScreen = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 37)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.chanceToSpawn = source.ReadInt32();
				continue;
			}
			// treasureGoal uses the same append logic for field 38.
			if (fieldNumber == 38)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.treasureGoal;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.treasureGoal = tmpI32Array;
				}
				continue;
			}
			// Field 41 comes next in this chain; 39 and 40 have no branch and fall through to
			// SkipField at the end of the loop.
			if (fieldNumber == 41)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.normalProbability;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.normalProbability = tmpI32Array;
				}
				continue;
			}
			// Field 42 also has no branch and is skipped, so 43 is the next one handled.
			if (fieldNumber == 43)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableTimeBomb = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 44)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerTimeBomb = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 45)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minTimeBombCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 46)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxTimeBombCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 47)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.defaultFallBackTime = source.ReadInt32();
				continue;
			}
			// fallBackTime appends like the other arrays, while defaultFallBackTime above is a
			// scalar that is overwritten.
			if (fieldNumber == 48)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.fallBackTime;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.fallBackTime = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 49)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableSpiralSnow = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 50)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerSpiralSnow = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 51)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minSpiralSnowCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 52)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxSpiralSnowCount = source.ReadInt32();
				continue;
			}
			// specialJewels uses the shared int-array append logic for field 53.
			if (fieldNumber == 53)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.specialJewels;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.specialJewels = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 54)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxPenguinOnScreen = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 55)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.numberOfPenguin = source.ReadInt32();
				continue;
			}
			// penguinSpawn uses the same append logic for field 56.
			if (fieldNumber == 56)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.penguinSpawn;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.penguinSpawn = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 57)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.chanceToPenguinSpawn = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 58)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableMysteryPiece = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 59)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerMysteryPiece = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 60)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minMysteryPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 61)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxMysteryPieceCount = source.ReadInt32();
				continue;
			}
			// mysteryPieceConvertProbability uses the same append logic for field 62.
			if (fieldNumber == 62)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.mysteryPieceConvertProbability;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.mysteryPieceConvertProbability = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 63)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableChameleon = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 64)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerChameleon = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 65)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minChameleonPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 66)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxChameleonPieceCount = source.ReadInt32();
				continue;
			}
			// chameleonSpawnColumn uses the same append logic for field 67.
			if (fieldNumber == 67)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.chameleonSpawnColumn;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.chameleonSpawnColumn = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 68)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.yetiHealth = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 69)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.attackPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 70)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.yetiBallDropProbability = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 71)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minYetiBallPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 72)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxYetiBallPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 73)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minYetiAttackCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 74)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxYetiAttackCount = source.ReadInt32();
				continue;
			}
			// attackConvertProbability and yetiBallSpawnColumn (fields 75 and 76) use the same
			// append logic.
			if (fieldNumber == 75)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.attackConvertProbability;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.attackConvertProbability = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 76)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.yetiBallSpawnColumn;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.yetiBallSpawnColumn = tmpI32Array;
				}
				continue;
			}
			// episodeIdx is a single int, overwritten by each occurrence of field 77.
			if (fieldNumber == 77)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.episodeIdx = source.ReadInt32();
				continue;
			}
			// portalTypes, portalIndices and defaultSpawnColumn (fields 78 to 80) each append
			// independently, so their lengths are not tied to one another by this reader.
			if (fieldNumber == 78)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.portalTypes;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.portalTypes = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 79)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.portalIndices;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.portalIndices = tmpI32Array;
				}
				continue;
			}
			if (fieldNumber == 80)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.defaultSpawnColumn;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.defaultSpawnColumn = tmpI32Array;
				}
				continue;
			}
			// Fields 81 to 99 are scalars and flags, each set directly from a single read.
			if (fieldNumber == 81)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerTreasure = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 82)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.treasureSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 83)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.spiralSnowSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 84)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.timeBombSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 85)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.mysteryPieceSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 86)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.chameleonSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 87)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.numberOfFairy = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 88)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.fairyPieceSpawnCountPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 89)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.movePerFairyPiece = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 90)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minFairyPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 91)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxFairyPieceCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 92)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.enableFairyPiece = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 93)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.isBossGame = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 94)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.bossHealth = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 95)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.bossType = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 96)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.minBossAttackCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 97)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.maxBossAttackCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 98)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.bossActionPerMove = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 99)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.bossHealCount = source.ReadInt32();
				continue;
			}
			// bossAttackConvertProbability uses the shared int-array append logic for field 100.
			if (fieldNumber == 100)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.bossAttackConvertProbability;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.bossAttackConvertProbability = tmpI32Array;
				}
				continue;
			}
			// This is the last recognised number, so any field above 101 falls through to the skip
			// below.
			if (fieldNumber == 101)
			{
				if (castObj == null)
				{
					castObj = new Data.Level();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpI32Array = castObj.treasureSpawnColumn;
				tmpI32Sequence = new global::System.Collections.Generic.List<global::System.Int32>();
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int pushFieldNumber = source.FieldNumber;
					do
					{
						tmpI32Sequence.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(pushFieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						tmpI32Sequence.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(packedToken, source);
				}
				tmpI32SrcArray = tmpI32Array;
				tmpI32len = ((tmpI32SrcArray == null) ? (0) : (tmpI32SrcArray.Length));
				i = tmpI32len;
				tmpI32Array = new global::System.Int32[tmpI32len + tmpI32Sequence.Count];
				if (i != 0)
				{
					Array.Copy(tmpI32SrcArray, 0, tmpI32Array, 0, i);
				}
				tmpI32Sequence.CopyTo(tmpI32Array, i);
				if (tmpI32Array != null)
				{
					castObj.treasureSpawnColumn = tmpI32Array;
				}
				continue;
			}
			// Unrecognised fields still create the Level, so a message holding only unknown fields
			// yields a default Level rather than null.
			if (castObj == null)
			{
				castObj = new Data.Level();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		if (castObj == null)
		{
			castObj = new Data.Level();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// Writes QuestLevel's int members as fields 1 to 7 and its nested Level as field 8. The
	/// numbering differs from Episode for similar members: requireStarCount is field 3 here but
	/// field 4 in Episode, so bytes for one type do not decode correctly as the other.
	/// </summary>
	private static void Write(Data.QuestLevel castObj, ProtoWriter dest)
	{
		// Exact-type check, as for every other writer.
		if (castObj.GetType() != typeof(Data.QuestLevel))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.QuestLevel), castObj.GetType());
		}
		if (castObj.key != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.key, dest);
		}
		if (castObj.Index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.Index, dest);
		}
		if (castObj.requireStarCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.requireStarCount, dest);
		}
		if (castObj.requireLevelNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.requireLevelNumber, dest);
		}
		if (castObj.rewardCoin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.rewardCoin, dest);
		}
		if (castObj.rewardKeyCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.rewardKeyCount, dest);
		}
		// Number is written after rewardKeyCount as field 7, and omitted when zero like the other
		// ints.
		if (castObj.Number != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.Number, dest);
		}
		// The nested Level is framed as a length-delimited sub-item. StartSubItem opens the frame,
		// the Level writer fills its body, and EndSubItem closes it with the matching token so the
		// length prefix covers exactly the Level's bytes. A null level writes nothing.
		if (castObj.level != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.level, dest);
			Write(castObj.level, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 8 into castObj, creating a QuestLevel on the first field if none was
	/// supplied. Field 8 is decoded by the Level reader inside its own sub-item, and unknown fields
	/// are skipped.
	/// </summary>
	private static Data.QuestLevel Read(Data.QuestLevel castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			global::System.String tmpString;
			if (fieldNumber == 1)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.key = tmpString;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.Index = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 3)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.requireStarCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 4)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.requireLevelNumber = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 5)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.rewardCoin = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 6)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.rewardKeyCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 7)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.Number = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 8)
			{
				if (castObj == null)
				{
					castObj = new Data.QuestLevel();
					ProtoReader.NoteObject(castObj, source);
				}
				// The existing Level, if any, is passed in so incoming fields are merged into it.
				// The Level reader returns that same object when it is non-null and a new one
				// otherwise, so a repeated field 8 keeps merging into one Level.
				Data.Level existingLevel = castObj.level;
				// Limits the Level reader to this sub-item's length. Without it, the inner loop
				// would keep reading the QuestLevel's remaining fields as Level fields.
				ProtoBuf.SubItemToken levelToken = ProtoReader.StartSubItem(source);
				Data.Level readLevel = Read(existingLevel, source);
				// Restores the outer limit. The token must be the one from StartSubItem on the
				// line above.
				ProtoReader.EndSubItem(levelToken, source);
				if (readLevel != null)
				{
					castObj.level = readLevel;
				}
				continue;
			}
			if (castObj == null)
			{
				castObj = new Data.QuestLevel();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		if (castObj == null)
		{
			castObj = new Data.QuestLevel();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// Writes Root as four nested fields: gameData as 1, each non-null theme as 2, each non-null
	/// quest level as 3, and questTheme as 4. Each child is framed as its own sub-item, so a Root
	/// with two themes and nothing else produces exactly two field-2 entries.
	/// </summary>
	private static void Write(Data.Root castObj, ProtoWriter dest)
	{
		if (castObj.GetType() != typeof(Data.Root))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.Root), castObj.GetType());
		}
		// A null gameData writes nothing. A non-null one with a null key still writes a header and
		// a zero-length body.
		if (castObj.gameData != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.gameData, dest);
			Write(castObj.gameData, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		if (castObj.themes != null)
		{
			// Array elements are written in index order. Null entries are skipped rather than
			// written as empty messages, so indices after a null shift down after a round trip.
			for (int i = 0; i < castObj.themes.Length; i++)
			{
				if (castObj.themes[i] != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.themes[i], dest);
					Write(castObj.themes[i], dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		if (castObj.questLevels != null)
		{
			// Quest levels follow the same rule: one field-3 sub-item per non-null entry, each
			// framed with its own token.
			for (int i = 0; i < castObj.questLevels.Length; i++)
			{
				if (castObj.questLevels[i] != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.questLevels[i], dest);
					Write(castObj.questLevels[i], dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// questTheme uses the same Theme writer as the themes array but a separate field number,
		// 4, so the reader can tell it apart.
		if (castObj.questTheme != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.questTheme, dest);
			Write(castObj.questTheme, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads Root's four fields in any order. gameData and questTheme merge into existing
	/// instances, while the themes and questLevels arrays get freshly read elements appended after
	/// any existing ones. Returns a new Root when castObj is null, even for empty input.
	/// </summary>
	private static Data.Root Read(Data.Root castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (castObj == null)
				{
					castObj = new Data.Root();
					ProtoReader.NoteObject(castObj, source);
				}
				// Merges into the current gameData if there is one; the GameData reader returns
				// that same instance when given it.
				Data.GameData existingGameData = castObj.gameData;
				ProtoBuf.SubItemToken gameDataToken = ProtoReader.StartSubItem(source);
				Data.GameData readGameData = Read(existingGameData, source);
				ProtoReader.EndSubItem(gameDataToken, source);
				if (readGameData != null)
				{
					castObj.gameData = readGameData;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (castObj == null)
				{
					castObj = new Data.Root();
					ProtoReader.NoteObject(castObj, source);
				}
				// Each theme is read into a fresh object by passing null, so incoming themes are
				// never merged with existing ones; they are appended after them. Because the Theme
				// reader never returns null, the appended part holds no null entries.
				Data.Theme[] themesArray = castObj.themes;
				global::System.Collections.Generic.List<Data.Theme> themesSequence = new global::System.Collections.Generic.List<Data.Theme>();
				// Themes cannot be packed, so each carries its own field-2 header. The do-while
				// handles the header already read by the outer loop, then continues while the next
				// header is also field 2.
				int themesFieldNumber = source.FieldNumber;
				do
				{
					// Each element gets its own StartSubItem and EndSubItem pair, so one theme's
					// bytes cannot spill into the next.
					ProtoBuf.SubItemToken themeToken = ProtoReader.StartSubItem(source);
					Data.Theme theme = Read((Data.Theme)null, source);
					ProtoReader.EndSubItem(themeToken, source);
					themesSequence.Add(theme);
				} while (source.TryReadFieldHeader(themesFieldNumber));
				Data.Theme[] themesSrcArray = themesArray;
				int themesLen = ((themesSrcArray == null) ? (0) : (themesSrcArray.Length));
				// Example: a Root already holding one theme that reads two more ends up with
				// three, in the order they arrived after the original.
				themesArray = new Data.Theme[themesLen + themesSequence.Count];
				if (themesLen != 0)
				{
					Array.Copy(themesSrcArray, 0, themesArray, 0, themesLen);
				}
				themesSequence.CopyTo(themesArray, themesLen);
				if (themesArray != null)
				{
					castObj.themes = themesArray;
				}
				continue;
			}
			if (fieldNumber == 3)
			{
				if (castObj == null)
				{
					castObj = new Data.Root();
					ProtoReader.NoteObject(castObj, source);
				}
				// Quest levels use the same fresh-element, append-only handling as themes, with
				// field 3.
				Data.QuestLevel[] questLevelsArray = castObj.questLevels;
				global::System.Collections.Generic.List<Data.QuestLevel> questLevelsSequence = new global::System.Collections.Generic.List<Data.QuestLevel>();
				int questLevelsFieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken questLevelToken = ProtoReader.StartSubItem(source);
					Data.QuestLevel questLevel = Read((Data.QuestLevel)null, source);
					ProtoReader.EndSubItem(questLevelToken, source);
					questLevelsSequence.Add(questLevel);
				} while (source.TryReadFieldHeader(questLevelsFieldNumber));
				Data.QuestLevel[] questLevelsSrcArray = questLevelsArray;
				int questLevelsLen = ((questLevelsSrcArray == null) ? (0) : (questLevelsSrcArray.Length));
				questLevelsArray = new Data.QuestLevel[questLevelsLen + questLevelsSequence.Count];
				if (questLevelsLen != 0)
				{
					Array.Copy(questLevelsSrcArray, 0, questLevelsArray, 0, questLevelsLen);
				}
				questLevelsSequence.CopyTo(questLevelsArray, questLevelsLen);
				if (questLevelsArray != null)
				{
					castObj.questLevels = questLevelsArray;
				}
				continue;
			}
			if (fieldNumber == 4)
			{
				if (castObj == null)
				{
					castObj = new Data.Root();
					ProtoReader.NoteObject(castObj, source);
				}
				// questTheme, unlike the themes array, merges into the existing instance: its
				// strings and scalars are overwritten and its level and episode arrays are
				// appended to.
				Data.Theme existingQuestTheme = castObj.questTheme;
				ProtoBuf.SubItemToken questThemeToken = ProtoReader.StartSubItem(source);
				Data.Theme readQuestTheme = Read(existingQuestTheme, source);
				ProtoReader.EndSubItem(questThemeToken, source);
				if (readQuestTheme != null)
				{
					castObj.questTheme = readQuestTheme;
				}
				continue;
			}
			// An unknown field still creates the Root before being skipped, keeping the non-null
			// return guarantee.
			if (castObj == null)
			{
				castObj = new Data.Root();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		if (castObj == null)
		{
			castObj = new Data.Root();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// Writes Theme's strings as fields 1 to 3, its flag and ints as 4 to 7, then each non-null
	/// level as a field-8 sub-item and each non-null episode as a field-9 sub-item. Levels and
	/// episodes are written through their own writers, so the exact-type checks there also apply to
	/// array elements.
	/// </summary>
	private static void Write(Data.Theme castObj, ProtoWriter dest)
	{
		if (castObj.GetType() != typeof(Data.Theme))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Data.Theme), castObj.GetType());
		}
		if (castObj.key != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.key, dest);
		}
		// id and name are skipped only when null; empty strings are written.
		if (castObj.id != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.id, dest);
		}
		if (castObj.name != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(castObj.name, dest);
		}
		// isHardcore is written only when true, so decoding a false value leaves the target's
		// current flag.
		if (castObj.isHardcore)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(castObj.isHardcore, dest);
		}
		if (castObj.requireStarCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.requireStarCount, dest);
		}
		if (castObj.requireCoinCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.requireCoinCount, dest);
		}
		if (castObj.rewardCoin != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(castObj.rewardCoin, dest);
		}
		// Every non-null level is framed separately. A theme with 3 levels and 2 episodes writes
		// five sub-items: three for field 8, then two for field 9.
		if (castObj.levels != null)
		{
			for (int i = 0; i < castObj.levels.Length; i++)
			{
				if (castObj.levels[i] != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.levels[i], dest);
					Write(castObj.levels[i], dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		// Episodes are always written after all levels. The reader accepts them in either order or
		// interleaved.
		if (castObj.episodes != null)
		{
			for (int i = 0; i < castObj.episodes.Length; i++)
			{
				if (castObj.episodes[i] != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(castObj.episodes[i], dest);
					Write(castObj.episodes[i], dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}

	/// <summary>
	/// Reads Theme's fields, overwriting strings and scalars and appending freshly read levels and
	/// episodes to any arrays already on castObj. Unknown fields are skipped, and the result is
	/// never null.
	/// </summary>
	private static Data.Theme Read(Data.Theme castObj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			global::System.String tmpString;
			if (fieldNumber == 1)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				// Like the other string fields, a null read keeps the current key; id and name in
				// fields 2 and 3 behave the same way.
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.key = tmpString;
				}
				continue;
			}
			if (fieldNumber == 2)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.id = tmpString;
				}
				continue;
			}
			if (fieldNumber == 3)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				tmpString = source.ReadString();
				if (tmpString != null)
				{
					castObj.name = tmpString;
				}
				continue;
			}
			if (fieldNumber == 4)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				// Overwrites the flag with each occurrence of field 4.
				castObj.isHardcore = source.ReadBoolean();
				continue;
			}
			if (fieldNumber == 5)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.requireStarCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 6)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.requireCoinCount = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 7)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				castObj.rewardCoin = source.ReadInt32();
				continue;
			}
			if (fieldNumber == 8)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				// Each level is read into a new object by passing null, so existing levels are
				// kept as they are and the incoming ones are added after them.
				Data.Level[] levelsArray = castObj.levels;
				global::System.Collections.Generic.List<Data.Level> levelsSequence = new global::System.Collections.Generic.List<Data.Level>();
				// Remembers field 8 so that only an unbroken run of field-8 headers is gathered
				// here; a following field 9 ends the run and is handled by the outer loop.
				int levelsFieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken levelToken = ProtoReader.StartSubItem(source);
					Data.Level level = Read((Data.Level)null, source);
					ProtoReader.EndSubItem(levelToken, source);
					levelsSequence.Add(level);
				} while (source.TryReadFieldHeader(levelsFieldNumber));
				Data.Level[] levelsSrcArray = levelsArray;
				int levelsLen = ((levelsSrcArray == null) ? (0) : (levelsSrcArray.Length));
				// levelsLen is the old length. For example, 2 existing levels and 3 read gives an
				// array of 5, with the new ones at positions 2..4.
				levelsArray = new Data.Level[levelsLen + levelsSequence.Count];
				if (levelsLen != 0)
				{
					Array.Copy(levelsSrcArray, 0, levelsArray, 0, levelsLen);
				}
				levelsSequence.CopyTo(levelsArray, levelsLen);
				if (levelsArray != null)
				{
					castObj.levels = levelsArray;
				}
				continue;
			}
			if (fieldNumber == 9)
			{
				if (castObj == null)
				{
					castObj = new Data.Theme();
					ProtoReader.NoteObject(castObj, source);
				}
				// Episodes use the same fresh-element, append-only handling with field 9, so an
				// interleaved sequence 8, 9, 8 still puts both levels into levels, in order.
				Data.Episode[] episodesArray = castObj.episodes;
				global::System.Collections.Generic.List<Data.Episode> episodesSequence = new global::System.Collections.Generic.List<Data.Episode>();
				int episodesFieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken episodeToken = ProtoReader.StartSubItem(source);
					// The Episode reader returns a new Episode even for a zero-length sub-item, so
					// every field-9 header adds exactly one element.
					Data.Episode episode = Read((Data.Episode)null, source);
					ProtoReader.EndSubItem(episodeToken, source);
					episodesSequence.Add(episode);
				} while (source.TryReadFieldHeader(episodesFieldNumber));
				Data.Episode[] episodesSrcArray = episodesArray;
				int episodesLen = ((episodesSrcArray == null) ? (0) : (episodesSrcArray.Length));
				episodesArray = new Data.Episode[episodesLen + episodesSequence.Count];
				if (episodesLen != 0)
				{
					Array.Copy(episodesSrcArray, 0, episodesArray, 0, episodesLen);
				}
				episodesSequence.CopyTo(episodesArray, episodesLen);
				if (episodesArray != null)
				{
					castObj.episodes = episodesArray;
				}
				continue;
			}
			// Unknown field numbers, such as 10, create the Theme if needed and are skipped.
			if (castObj == null)
			{
				castObj = new Data.Theme();
				ProtoReader.NoteObject(castObj, source);
			}
			source.SkipField();
		}
		if (castObj == null)
		{
			castObj = new Data.Theme();
			ProtoReader.NoteObject(castObj, source);
		}
		return castObj;
	}

	/// <summary>
	/// Returns the type's index in knownTypes, or -1 from Array.IndexOf when it is absent. The
	/// match is exact, so a subclass of Level gets -1 rather than Level's key 2.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		return Array.IndexOf(knownTypes, type);
	}

	/// <summary>
	/// Casts value to the type that belongs to key and calls its writer. A key outside 0 to 5
	/// writes nothing. A value whose type does not fit the key makes the cast throw
	/// InvalidCastException before anything is written.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch(key)
		{
			case 0: Write((Data.Episode)value, dest); break;
			case 1: Write((Data.GameData)value, dest); break;
			case 2: Write((Data.Level)value, dest); break;
			case 3: Write((Data.QuestLevel)value, dest); break;
			case 4: Write((Data.Root)value, dest); break;
			case 5: Write((Data.Theme)value, dest); break;
			default: break;
		}
	}

	/// <summary>
	/// value is either null or an existing object to merge into. The result is the object that was
	/// filled in: the same instance when value was non-null, a new one otherwise. A key outside 0
	/// to 5 returns null without reading from source.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch(key)
		{
			case 0: return Read((Data.Episode)value, source);
			case 1: return Read((Data.GameData)value, source);
			case 2: return Read((Data.Level)value, source);
			case 3: return Read((Data.QuestLevel)value, source);
			case 4: return Read((Data.Root)value, source);
			case 5: return Read((Data.Theme)value, source);
			default: return null;
		}
	}
}
