/*
 * Stores twenty numbered command slots, each made of six parts: command text, value text, an
 * integer format, an integer destination, comment text and a periodic flag. Every part is a
 * separate public property suffixed _1 to _20. Each part has a Get/Set pair that turns a 1-based
 * ordinal into the matching property through a switch, so callers can walk the slots in a loop
 * bounded by GetNumCommands. The six parts of a slot are independent, so writing one never touches
 * another. An ordinal outside 1 to 20 makes any accessor throw, and parts never written keep their
 * type defaults of null, 0 or false.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelvoLor
{
    /// <summary>
    /// The attribute marks the type for runtime serialization. The flat public read/write
    /// properties and the implicit parameterless constructor are also the shape XmlSerializer
    /// accepts, and under that serializer each numbered property is saved under its own name.
    /// Renaming a property would therefore change where its saved value is looked for.
    /// </summary>
    [Serializable()]
    public class EngineeringSettings{

        /// <summary>
        /// Command text for slots 1 to 20, reached by ordinal through GetCommand and SetCommand; a
        /// slot that is never written stays null until set.
        /// </summary>
        public string Command_1 { get; set; }
        public string Command_2 { get; set; }
        public string Command_3 { get; set; }
        public string Command_4 { get; set; }
        public string Command_5 { get; set; }
        public string Command_6 { get; set; }
        public string Command_7 { get; set; }
        public string Command_8 { get; set; }
        public string Command_9 { get; set; }
        /// <summary>
        /// Slot 20 is the last command slot. The switches stop at case 20, so a Command_21 added
        /// here could not be reached by ordinal.
        /// </summary>
        public string Command_10 { get; set; }
        public string Command_11 { get; set; }
        public string Command_12 { get; set; }
        public string Command_13 { get; set; }
        public string Command_14 { get; set; }
        public string Command_15 { get; set; }
        public string Command_16 { get; set; }
        public string Command_17 { get; set; }
        public string Command_18 { get; set; }
        public string Command_19 { get; set; }
        public string Command_20 { get; set; }
        /// <summary>
        /// Value text paired with the command of the same number. GetValue(n) and SetValue(n, ...)
        /// reach Value_n, and like the commands these stay null until set.
        /// </summary>
        public string Value_1 { get; set; }
        public string Value_2 { get; set; }
        public string Value_3 { get; set; }
        public string Value_4 { get; set; }
        public string Value_5 { get; set; }
        public string Value_6 { get; set; }
        public string Value_7 { get; set; }
        public string Value_8 { get; set; }
        public string Value_9 { get; set; }
        public string Value_10 { get; set; }
        public string Value_11 { get; set; }
        public string Value_12 { get; set; }
        public string Value_13 { get; set; }
        public string Value_14 { get; set; }
        public string Value_15 { get; set; }
        public string Value_16 { get; set; }
        public string Value_17 { get; set; }
        public string Value_18 { get; set; }
        public string Value_19 { get; set; }
        public string Value_20 { get; set; }
        /// <summary>
        /// Integer format code for each slot. The class stores any int without checking it, and an
        /// unset slot reads back as 0, so a stored 0 cannot be told apart from a slot that was
        /// never set.
        /// </summary>
        public int Format_1 { get; set; }
        public int Format_2 { get; set; }
        public int Format_3 { get; set; }
        public int Format_4 { get; set; }
        public int Format_5 { get; set; }
        public int Format_6 { get; set; }
        public int Format_7 { get; set; }
        public int Format_8 { get; set; }
        public int Format_9 { get; set; }
        public int Format_10 { get; set; }
        public int Format_11 { get; set; }
        public int Format_12 { get; set; }
        public int Format_13 { get; set; }
        public int Format_14 { get; set; }
        public int Format_15 { get; set; }
        public int Format_16 { get; set; }
        public int Format_17 { get; set; }
        public int Format_18 { get; set; }
        public int Format_19 { get; set; }
        public int Format_20 { get; set; }
        /// <summary>
        /// Integer destination for each slot, stored unchecked like the formats and 0 when unset.
        /// The class ties these numbers to no enum and enforces no range on them.
        /// </summary>
        public int Destination_1 { get; set; }
        public int Destination_2 { get; set; }
        public int Destination_3 { get; set; }
        public int Destination_4 { get; set; }
        public int Destination_5 { get; set; }
        public int Destination_6 { get; set; }
        public int Destination_7 { get; set; }
        public int Destination_8 { get; set; }
        public int Destination_9 { get; set; }
        public int Destination_10 { get; set; }
        public int Destination_11 { get; set; }
        public int Destination_12 { get; set; }
        public int Destination_13 { get; set; }
        public int Destination_14 { get; set; }
        public int Destination_15 { get; set; }
        public int Destination_16 { get; set; }
        public int Destination_17 { get; set; }
        public int Destination_18 { get; set; }
        public int Destination_19 { get; set; }
        public int Destination_20 { get; set; }
        /// <summary>
        /// Free comment text for each slot, read and written through its numbered property or
        /// GetComment/SetComment; null until set.
        /// </summary>
        public string Comment_1 { get; set; }
        public string Comment_2 { get; set; }
        public string Comment_3 { get; set; }
        public string Comment_4 { get; set; }
        public string Comment_5 { get; set; }
        public string Comment_6 { get; set; }
        public string Comment_7 { get; set; }
        public string Comment_8 { get; set; }
        public string Comment_9 { get; set; }
        public string Comment_10 { get; set; }
        public string Comment_11 { get; set; }
        public string Comment_12 { get; set; }
        public string Comment_13 { get; set; }
        public string Comment_14 { get; set; }
        public string Comment_15 { get; set; }
        public string Comment_16 { get; set; }
        public string Comment_17 { get; set; }
        public string Comment_18 { get; set; }
        public string Comment_19 { get; set; }
        public string Comment_20 { get; set; }
        /// <summary>
        /// Periodic flag for each slot. A bool defaults to false, so on a fresh object every slot
        /// reads as non-periodic until SetPeriodic or the property sets it.
        /// </summary>
        public bool Periodic_1 { get; set; }
        public bool Periodic_2 { get; set; }
        public bool Periodic_3 { get; set; }
        public bool Periodic_4 { get; set; }
        public bool Periodic_5 { get; set; }
        public bool Periodic_6 { get; set; }
        public bool Periodic_7 { get; set; }
        public bool Periodic_8 { get; set; }
        public bool Periodic_9 { get; set; }
        public bool Periodic_10 { get; set; }
        public bool Periodic_11 { get; set; }
        public bool Periodic_12 { get; set; }
        public bool Periodic_13 { get; set; }
        public bool Periodic_14 { get; set; }
        public bool Periodic_15 { get; set; }
        public bool Periodic_16 { get; set; }
        public bool Periodic_17 { get; set; }
        public bool Periodic_18 { get; set; }
        public bool Periodic_19 { get; set; }
        /// <summary>
        /// Periodic_20 ends the last group. Each of the six groups holds exactly twenty properties,
        /// which matches the constant in GetNumCommands.
        /// </summary>
        public bool Periodic_20 { get; set; }

        /// <summary>
        /// Returns the fixed slot count. It must equal the highest ordinal each switch accepts and
        /// the number of properties in each numbered group, so adding a slot means changing all
        /// three together. Because ordinals are 1-based, a loop over the slots runs from 1 to
        /// GetNumCommands() inclusive, for example 1 through 20; starting at 0 throws on the first
        /// call.
        /// </summary>
        public int GetNumCommands() {
            return 20;
        }

        /// <summary>
        /// Finds the command by switching on the ordinal, so GetCommand(7) returns Command_7 and a
        /// slot never set returns null. Ordinal 0, negatives and anything above 20 fall to the
        /// default branch and throw.
        /// </summary>
        public string GetCommand(int ordinal) {
            switch(ordinal) {
                // Case labels match the property suffixes one to one. A label pointing at the
                // wrong suffix would still compile, so keep them in step when editing.
                case 1:
                    return Command_1;
                case 2:
                    return Command_2;
                case 3:
                    return Command_3;
                case 4:
                    return Command_4;
                case 5:
                    return Command_5;
                case 6:
                    return Command_6;
                case 7:
                    return Command_7;
                case 8:
                    return Command_8;
                case 9:
                    return Command_9;
                case 10:
                    return Command_10;
                case 11:
                    return Command_11;
                case 12:
                    return Command_12;
                case 13:
                    return Command_13;
                case 14:
                    return Command_14;
                case 15:
                    return Command_15;
                case 16:
                    return Command_16;
                case 17:
                    return Command_17;
                case 18:
                    return Command_18;
                case 19:
                    return Command_19;
                case 20:
                    return Command_20;
                default:
                    // Throws a base System.Exception whose message carries the bad ordinal and the
                    // method name; for example, GetCommand(21) reports 21. Callers cannot catch a
                    // narrower exception type for this case.
                    throw new Exception("bad ordinal passed to GetCommand(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Writes the value as given, null included, with no trimming or checking, so SetCommand(4,
        /// x) followed by GetCommand(4) returns x. A bad ordinal throws before any assignment,
        /// which leaves the object unchanged.
        /// </summary>
        public void SetCommand(int ordinal, string value) {
            switch (ordinal) {
                // Each case assigns and then breaks. The return after the switch is reached from
                // these twenty cases and no other path.
                case 1:
                    Command_1 = value;
                    break;
                case 2:
                    Command_2 = value;
                    break;
                case 3:
                    Command_3 = value;
                    break;
                case 4:
                    Command_4 = value;
                    break;
                case 5:
                    Command_5 = value;
                    break;
                case 6:
                    Command_6 = value;
                    break;
                case 7:
                    Command_7 = value;
                    break;
                case 8:
                    Command_8 = value;
                    break;
                case 9:
                    Command_9 = value;
                    break;
                case 10:
                    Command_10 = value;
                    break;
                case 11:
                    Command_11 = value;
                    break;
                case 12:
                    Command_12 = value;
                    break;
                case 13:
                    Command_13 = value;
                    break;
                case 14:
                    Command_14 = value;
                    break;
                case 15:
                    Command_15 = value;
                    break;
                case 16:
                    Command_16 = value;
                    break;
                case 17:
                    Command_17 = value;
                    break;
                case 18:
                    Command_18 = value;
                    break;
                case 19:
                    Command_19 = value;
                    break;
                case 20:
                    Command_20 = value;
                    break;
                default:
                    // This is the same failure as in the getter: the write is refused and nothing
                    // is stored.
                    throw new Exception("bad ordinal passed to SetCommand(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }

        /// <summary>
        /// Uses the same ordinal-to-property mapping as GetCommand but over the Value group, so
        /// GetValue(n) pairs with GetCommand(n) for the same slot. It returns null for an unset
        /// slot and throws for an ordinal outside 1 to 20.
        /// </summary>
        public string GetValue(int ordinal) {
            switch (ordinal) {
                case 1:
                    return Value_1;
                case 2:
                    return Value_2;
                case 3:
                    return Value_3;
                case 4:
                    return Value_4;
                case 5:
                    return Value_5;
                case 6:
                    return Value_6;
                case 7:
                    return Value_7;
                case 8:
                    return Value_8;
                case 9:
                    return Value_9;
                case 10:
                    return Value_10;
                case 11:
                    return Value_11;
                case 12:
                    return Value_12;
                case 13:
                    return Value_13;
                case 14:
                    return Value_14;
                case 15:
                    return Value_15;
                case 16:
                    return Value_16;
                case 17:
                    return Value_17;
                case 18:
                    return Value_18;
                case 19:
                    return Value_19;
                case 20:
                    return Value_20;
                default:
                    // The message names GetValue, so the text alone tells which of the twelve
                    // accessors received the bad ordinal.
                    throw new Exception("bad ordinal passed to GetValue(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Stores the text into Value_n with no checks and leaves the other parts of that slot
        /// untouched. For example, SetValue(5, "x") leaves GetCommand(5) as it was. An out-of-range
        /// ordinal throws and changes nothing.
        /// </summary>
        public void SetValue(int ordinal, string value) {
            switch (ordinal) {
                case 1:
                    Value_1 = value;
                    break;
                case 2:
                    Value_2 = value;
                    break;
                case 3:
                    Value_3 = value;
                    break;
                case 4:
                    Value_4 = value;
                    break;
                case 5:
                    Value_5 = value;
                    break;
                case 6:
                    Value_6 = value;
                    break;
                case 7:
                    Value_7 = value;
                    break;
                case 8:
                    Value_8 = value;
                    break;
                case 9:
                    Value_9 = value;
                    break;
                case 10:
                    Value_10 = value;
                    break;
                case 11:
                    Value_11 = value;
                    break;
                case 12:
                    Value_12 = value;
                    break;
                case 13:
                    Value_13 = value;
                    break;
                case 14:
                    Value_14 = value;
                    break;
                case 15:
                    Value_15 = value;
                    break;
                case 16:
                    Value_16 = value;
                    break;
                case 17:
                    Value_17 = value;
                    break;
                case 18:
                    Value_18 = value;
                    break;
                case 19:
                    Value_19 = value;
                    break;
                case 20:
                    Value_20 = value;
                    break;
                default:
                    // The assignment never runs on this path, so every Value property keeps its
                    // earlier content.
                    throw new Exception("bad ordinal passed to SetValue(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }

        /// <summary>
        /// Returns the integer Format_n for ordinal n. An unset slot yields 0 because int
        /// properties default to zero, so GetFormat(12) on a fresh object gives 0 rather than
        /// throwing.
        /// </summary>
        public int GetFormat(int ordinal) {
            switch (ordinal) {
                // The integer getters differ from the string ones only in return type; the switch
                // shape and the 1-based ordinals are the same.
                case 1:
                    return Format_1;
                case 2:
                    return Format_2;
                case 3:
                    return Format_3;
                case 4:
                    return Format_4;
                case 5:
                    return Format_5;
                case 6:
                    return Format_6;
                case 7:
                    return Format_7;
                case 8:
                    return Format_8;
                case 9:
                    return Format_9;
                case 10:
                    return Format_10;
                case 11:
                    return Format_11;
                case 12:
                    return Format_12;
                case 13:
                    return Format_13;
                case 14:
                    return Format_14;
                case 15:
                    return Format_15;
                case 16:
                    return Format_16;
                case 17:
                    return Format_17;
                case 18:
                    return Format_18;
                case 19:
                    return Format_19;
                case 20:
                    return Format_20;
                default:
                    // The ordinal is the only thing validated here; the format value itself is
                    // never range-checked.
                    throw new Exception("bad ordinal passed to GetFormat(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Accepts any int, negatives and int.MaxValue included, and stores it unchanged in
        /// Format_n. For example, SetFormat(3, 5) followed by GetFormat(3) returns 5.
        /// </summary>
        public void SetFormat(int ordinal, int value) {
            switch (ordinal) {
                case 1:
                    Format_1 = value;
                    break;
                case 2:
                    Format_2 = value;
                    break;
                case 3:
                    Format_3 = value;
                    break;
                case 4:
                    Format_4 = value;
                    break;
                case 5:
                    Format_5 = value;
                    break;
                case 6:
                    Format_6 = value;
                    break;
                case 7:
                    Format_7 = value;
                    break;
                case 8:
                    Format_8 = value;
                    break;
                case 9:
                    Format_9 = value;
                    break;
                case 10:
                    Format_10 = value;
                    break;
                case 11:
                    Format_11 = value;
                    break;
                case 12:
                    Format_12 = value;
                    break;
                case 13:
                    Format_13 = value;
                    break;
                case 14:
                    Format_14 = value;
                    break;
                case 15:
                    Format_15 = value;
                    break;
                case 16:
                    Format_16 = value;
                    break;
                case 17:
                    Format_17 = value;
                    break;
                case 18:
                    Format_18 = value;
                    break;
                case 19:
                    Format_19 = value;
                    break;
                case 20:
                    Format_20 = value;
                    break;
                default:
                    // The throw comes before any Format property changes, so a caller that catches
                    // it can keep using the object as it was.
                    throw new Exception("bad ordinal passed to SetFormat(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }
        
        /// <summary>
        /// Returns Destination_n for ordinal n, or 0 when the slot was never set. The int comes
        /// back as stored, with no conversion to any enum.
        /// </summary>
        public int GetDestination(int ordinal) {
            switch (ordinal) {
                case 1:
                    return Destination_1;
                case 2:
                    return Destination_2;
                case 3:
                    return Destination_3;
                case 4:
                    return Destination_4;
                case 5:
                    return Destination_5;
                case 6:
                    return Destination_6;
                case 7:
                    return Destination_7;
                case 8:
                    return Destination_8;
                case 9:
                    return Destination_9;
                case 10:
                    return Destination_10;
                case 11:
                    return Destination_11;
                case 12:
                    return Destination_12;
                case 13:
                    return Destination_13;
                case 14:
                    return Destination_14;
                case 15:
                    return Destination_15;
                case 16:
                    return Destination_16;
                case 17:
                    return Destination_17;
                case 18:
                    return Destination_18;
                case 19:
                    return Destination_19;
                case 20:
                    return Destination_20;
                default:
                    // An unset slot reads 0, but a bad ordinal never yields a value; it always
                    // throws.
                    throw new Exception("bad ordinal passed to GetDestination(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Stores any int into Destination_n unchanged, with no check that the number names a known
        /// destination. An ordinal outside 1 to 20 throws before the write.
        /// </summary>
        public void SetDestination(int ordinal, int value) {
            switch (ordinal) {
                case 1:
                    Destination_1 = value;
                    break;
                case 2:
                    Destination_2 = value;
                    break;
                case 3:
                    Destination_3 = value;
                    break;
                case 4:
                    Destination_4 = value;
                    break;
                case 5:
                    Destination_5 = value;
                    break;
                case 6:
                    Destination_6 = value;
                    break;
                case 7:
                    Destination_7 = value;
                    break;
                case 8:
                    Destination_8 = value;
                    break;
                case 9:
                    Destination_9 = value;
                    break;
                case 10:
                    Destination_10 = value;
                    break;
                case 11:
                    Destination_11 = value;
                    break;
                case 12:
                    Destination_12 = value;
                    break;
                case 13:
                    Destination_13 = value;
                    break;
                case 14:
                    Destination_14 = value;
                    break;
                case 15:
                    Destination_15 = value;
                    break;
                case 16:
                    Destination_16 = value;
                    break;
                case 17:
                    Destination_17 = value;
                    break;
                case 18:
                    Destination_18 = value;
                    break;
                case 19:
                    Destination_19 = value;
                    break;
                case 20:
                    Destination_20 = value;
                    break;
                default:
                    // Out-of-range destination slots are refused rather than ignored, so a loop
                    // whose bound goes above 20 fails loudly at ordinal 21.
                    throw new Exception("bad ordinal passed to SetDestination(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }

        /// <summary>
        /// Returns Comment_n for ordinal n, or null when unset. It follows the same 1 to 20 rule
        /// and raises the same exception as the other getters.
        /// </summary>
        public string GetComment(int ordinal) {
            switch (ordinal) {
                case 1:
                    return Comment_1;
                case 2:
                    return Comment_2;
                case 3:
                    return Comment_3;
                case 4:
                    return Comment_4;
                case 5:
                    return Comment_5;
                case 6:
                    return Comment_6;
                case 7:
                    return Comment_7;
                case 8:
                    return Comment_8;
                case 9:
                    return Comment_9;
                case 10:
                    return Comment_10;
                case 11:
                    return Comment_11;
                case 12:
                    return Comment_12;
                case 13:
                    return Comment_13;
                case 14:
                    return Comment_14;
                case 15:
                    return Comment_15;
                case 16:
                    return Comment_16;
                case 17:
                    return Comment_17;
                case 18:
                    return Comment_18;
                case 19:
                    return Comment_19;
                case 20:
                    return Comment_20;
                default:
                    // The failure matches the other getters, with GetComment named in the message.
                    throw new Exception("bad ordinal passed to GetComment(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Stores the comment text into Comment_n exactly as passed, null included. A bad ordinal
        /// throws and leaves every comment as it was.
        /// </summary>
        public void SetComment(int ordinal, string value) {
            switch (ordinal) {
                case 1:
                    Comment_1 = value;
                    break;
                case 2:
                    Comment_2 = value;
                    break;
                case 3:
                    Comment_3 = value;
                    break;
                case 4:
                    Comment_4 = value;
                    break;
                case 5:
                    Comment_5 = value;
                    break;
                case 6:
                    Comment_6 = value;
                    break;
                case 7:
                    Comment_7 = value;
                    break;
                case 8:
                    Comment_8 = value;
                    break;
                case 9:
                    Comment_9 = value;
                    break;
                case 10:
                    Comment_10 = value;
                    break;
                case 11:
                    Comment_11 = value;
                    break;
                case 12:
                    Comment_12 = value;
                    break;
                case 13:
                    Comment_13 = value;
                    break;
                case 14:
                    Comment_14 = value;
                    break;
                case 15:
                    Comment_15 = value;
                    break;
                case 16:
                    Comment_16 = value;
                    break;
                case 17:
                    Comment_17 = value;
                    break;
                case 18:
                    Comment_18 = value;
                    break;
                case 19:
                    Comment_19 = value;
                    break;
                case 20:
                    Comment_20 = value;
                    break;
                default:
                    // No comment is stored for an out-of-range ordinal, and the exception carries
                    // the rejected number.
                    throw new Exception("bad ordinal passed to SetComment(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }

        /// <summary>
        /// Returns Periodic_n. A fresh object answers false for every ordinal from 1 to 20, while
        /// any other ordinal throws instead of returning false.
        /// </summary>
        public bool GetPeriodic(int ordinal) {
            switch (ordinal) {
                case 1:
                    return Periodic_1;
                case 2:
                    return Periodic_2;
                case 3:
                    return Periodic_3;
                case 4:
                    return Periodic_4;
                case 5:
                    return Periodic_5;
                case 6:
                    return Periodic_6;
                case 7:
                    return Periodic_7;
                case 8:
                    return Periodic_8;
                case 9:
                    return Periodic_9;
                case 10:
                    return Periodic_10;
                case 11:
                    return Periodic_11;
                case 12:
                    return Periodic_12;
                case 13:
                    return Periodic_13;
                case 14:
                    return Periodic_14;
                case 15:
                    return Periodic_15;
                case 16:
                    return Periodic_16;
                case 17:
                    return Periodic_17;
                case 18:
                    return Periodic_18;
                case 19:
                    return Periodic_19;
                case 20:
                    return Periodic_20;
                default:
                    // Throwing here keeps an out-of-range ordinal from being read as non-periodic.
                    throw new Exception("bad ordinal passed to GetPeriodic(" + ordinal + ") in EngineeringSettings.cs");
            }
        }

        /// <summary>
        /// Sets or clears Periodic_n. For example, SetPeriodic(2, true) followed by GetPeriodic(2)
        /// returns true, while slots 1 and 3 keep their own flags.
        /// </summary>
        public void SetPeriodic(int ordinal, bool value) {
            switch (ordinal) {
                case 1:
                    Periodic_1 = value;
                    break;
                case 2:
                    Periodic_2 = value;
                    break;
                case 3:
                    Periodic_3 = value;
                    break;
                case 4:
                    Periodic_4 = value;
                    break;
                case 5:
                    Periodic_5 = value;
                    break;
                case 6:
                    Periodic_6 = value;
                    break;
                case 7:
                    Periodic_7 = value;
                    break;
                case 8:
                    Periodic_8 = value;
                    break;
                case 9:
                    Periodic_9 = value;
                    break;
                case 10:
                    Periodic_10 = value;
                    break;
                case 11:
                    Periodic_11 = value;
                    break;
                case 12:
                    Periodic_12 = value;
                    break;
                case 13:
                    Periodic_13 = value;
                    break;
                case 14:
                    Periodic_14 = value;
                    break;
                case 15:
                    Periodic_15 = value;
                    break;
                case 16:
                    Periodic_16 = value;
                    break;
                case 17:
                    Periodic_17 = value;
                    break;
                case 18:
                    Periodic_18 = value;
                    break;
                case 19:
                    Periodic_19 = value;
                    break;
                case 20:
                    Periodic_20 = value;
                    break;
                default:
                    // This is the last of the six setter failure paths. They all share one message
                    // pattern, so the method name in the text tells which accessor received the
                    // bad ordinal.
                    throw new Exception("bad ordinal passed to SetPeriodic(" + ordinal + ") in EngineeringSettings.cs");
            }
            return;
        }

    } // end of class

} // end of namespace
