using System;

namespace Optimizer.Objects {
    /// <summary>
    /// Representation of tokens used in the arithmetic expression evaluation engine.
    /// </summary>
    public sealed class Token : IComparable<Token>, IEquatable<Token> {
        /// <summary>
        /// 0, End of file
        /// </summary>
        public static readonly Token EOF = new Token(0);
        /// <summary>
        /// 21, Left bracket
        /// </summary>
        public static readonly Token LB = new Token(21);
        /// <summary>
        /// 22, Right bracket
        /// </summary>
        public static readonly Token RB = new Token(22);
        /// <summary>
        /// 31, Unary minus
        /// </summary>
        public static readonly Token UMINUS = new Token(31, 1);
        /// <summary>
        /// 31, Operator '^'
        /// </summary>
        public static readonly Token EXPONENT = new Token(31, 2);
        /// <summary>
        /// 31, Operator '*'
        /// </summary>
        public static readonly Token MULTIPLY = new Token(31, 3);
        /// <summary>
        /// 31, Operator '/'
        /// </summary>
        public static readonly Token DIVIDE = new Token(31, 4);
        /// <summary>
        /// 31, Operator '+'
        /// </summary>
        public static readonly Token PLUS = new Token(31, 5);
        /// <summary>
        /// 31, Operator '-'
        /// </summary>
        public static readonly Token MINUS = new Token(31, 6);
        /// <summary>
        /// 24, Delimiter ','
        /// </summary>
        public static readonly Token COMMA = new Token(24, 1);
        /// <summary>
        /// 24, Delimiter ':'
        /// </summary>
        public static readonly Token COLON = new Token(24, 2);
        /// <summary>
        /// 12, Function "LOG10"
        /// </summary>
        public static readonly Token LOG10 = new Token(12, 14);
        /// <summary>
        /// 12, Function "LN"
        /// </summary>
        public static readonly Token LN = new Token(12, 15);
        /// <summary>
        /// 12, Function "EXP"
        /// </summary>
        public static readonly Token EXP = new Token(12, 16);
        /// <summary>
        /// 12, Function "ABS"
        /// </summary>
        public static readonly Token ABS = new Token(12, 17);
        /// <summary>
        /// 12, Function "SQRT"
        /// </summary>
        public static readonly Token SQRT = new Token(12, 18);
        /// <summary>
        /// 12, Function "SIN"
        /// </summary>
        public static readonly Token SIN = new Token(12, 27);
        /// <summary>
        /// 12, Function "COS"
        /// </summary>
        public static readonly Token COS = new Token(12, 28);
        /// <summary>
        /// 12, Function "TAN"
        /// </summary>
        public static readonly Token TAN = new Token(12, 29);
        /// <summary>
        /// 12, Function "ARCSIN"
        /// </summary>
        public static readonly Token ARCSIN = new Token(12, 30);
        /// <summary>
        /// 12, Function "ARCCOS"
        /// </summary>
        public static readonly Token ARCCOS = new Token(12, 31);
        /// <summary>
        /// 12, Function "ARCTAN"
        /// </summary>
        public static readonly Token ARCTAN = new Token(12, 32);
        /// <summary>
        /// 12, Function "MIN"
        /// </summary>
        public static readonly Token MIN = new Token(12, 33);
        /// <summary>
        /// 12, Function "MAX"
        /// </summary>
        public static readonly Token MAX = new Token(12, 34);
        /// <summary>
        /// 12, Function "PWL"
        /// </summary>
        public static readonly Token PWL = new Token(12, 35);
        /// <summary>
        /// 12, Function "SUM"
        /// </summary>
        public static readonly Token SUM = new Token(12, 36);
        /// <summary>
        /// 12, Function "PROD"
        /// </summary>
        public static readonly Token PROD = new Token(12, 37);
        /// <summary>
        /// 12, Function "SIGN"
        /// </summary>
        public static readonly Token SIGN = new Token(12, 46);

        /// <summary>
        /// Type and value are private and have no setters, so the shared static tokens cannot be
        /// altered by anyone they are handed to.
        /// </summary>
        private int type;
        private double value;

        /// <summary>
        /// Type of the token
        /// </summary>
        public int Type {
            get {
                return type;
            }
        }

        /// <summary>
        /// Real-value of the token
        /// </summary>
        public double Value {
            get {
                return value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Type of the token</param>
        /// <param name="value">Double-valued attribute</param>
        private Token(int type, double value) {
            // The constructor is private, so every token comes from the static fields, Of, or the
            // Constant, Column and Function factories.
            this.type = type;
            this.value = value;
        }

        /// <summary>
        /// Deconstructor
        /// </summary>
        /// <param name="type">Type of the token</param>
        /// <param name="value">Double-valued attribute</param>
        public void Deconstruct(out int type, out double value) {
            type = this.type;
            value = this.value;
        }

        /// <summary>
        /// Constructor with value equal to type.
        /// </summary>
        /// <param name="type">Type of the token</param>
        private Token(int type) : this(type, type) { }

        /// <summary>
        /// Is other Token equal to self
        /// </summary>
        /// <param name="other">Other object to compare with</param>
        /// <returns>Boolean, other is equal to self</returns>
        public override bool Equals(object other) { 
            // "as" turns null or a non-Token into null, which the typed Equals reports as unequal.
            return Equals(other as Token);
        }

        /// <summary>
        /// Is other Token equal to self
        /// </summary>
        /// <param name="other">Other Token to compare with</param>
        /// <returns>Boolean, other is equal to self</returns>
        public bool Equals(Token other) {
            // Token does not overload ==, so this is a reference null check and does not recurse
            // into Equals.
            if (other == null) {
                return false;
            }
            // Exact double comparison: Column(3) equals Of(10, 3), but a token whose value is NaN
            // never equals anything, not even itself.
            return type == other.type && value == other.value;
        }

        /// <summary>
        /// Compare self with another object
        /// </summary>
        /// <param name="other">Other Token to compare with</param>
        /// <returns>Zero if equal, negative if self comes first, positive if other Token comes first</returns>
        public int CompareTo(Token other) {
            // Types come only from the fixed codes Of and the factories use (0 to 31), so this
            // subtraction cannot overflow. A null other throws NullReferenceException.
            int comp = type - other.type;
            if (comp != 0) {
                return comp;
            }
            // Within one type, tokens order by value, so Constant(1) sorts before Constant(2). A
            // NaN value is never less or greater, so CompareTo returns 0 for it against any token
            // of the same type.
            if (value < other.value) {
                return -1;
            }
            if (value > other.value) {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Compute integer hash code
        /// </summary>
        /// <returns>Integer hash code</returns>
        public override int GetHashCode() {
            // Hashes the same two fields that Equals compares, so tokens that are equal share a
            // hash.
            return InternalUtils.CombineHash(type, value);
        }

        /// <summary>
        /// Construct a constant token
        /// </summary>
        /// <param name="value">Constant value</param>
        /// <returns>Constant token</returns>
        public static Token Constant(double value) {
            // No validation here: any double, including infinities and NaN, is accepted as a
            // constant.
            return new Token(1, value);
        }

        /// <summary>
        /// Construct a column-valued token
        /// </summary>
        /// <param name="col">Column index</param>
        /// <returns>Column token</returns>
        public static Token Column(int col) {
            // The int parameter already rules out fractions, so only negative indices are checked
            // here. Of(10, ...) applies the same rule to doubles.
            if (col < 0) {
                throw new ArgumentException("illegal column value");
            }
            return new Token(10, col);
        }

        /// <summary>
        /// Construct function-valued token
        /// </summary>
        /// <param name="id">Identifier</param>
        /// <returns>Function token</returns>
        public static Token Function(int id) {
            // User function ids start at 1; zero and negative ids are rejected.
            if (id < 1) {
                throw new ArgumentException("illegal user function value");
            }
            return new Token(11, id);
        }

        /// <summary>
        /// Construct internal function token
        /// </summary>
        /// <param name="id">Identifier</param>
        /// <returns>Function token</returns>
        public static Token InternalFunction(int id) { 
            // Goes through Of, so only listed ids succeed, and the shared static instance is
            // returned. For example, InternalFunction(16) returns EXP, and InternalFunction(19)
            // throws.
            return Of(12, id);
        }

        /// <summary>
        /// Construct any type of token
        /// </summary>
        /// <param name="type">Type of token</param>
        /// <param name="value">Token value</param>
        /// <returns>Token</returns>
        public static Token Of(int type, double value) {
            // Switch to recognized token types or special token values
            switch (type) {
                // End marker
                case 0:
                    // Types 0, 21 and 22 ignore the value and return the shared instance, so EOF
                    // always holds 0 and LB always holds 21, whatever value is passed.
                    return EOF;
                // Left bracket
                case 21:
                    return LB;
                // Right bracket
                case 22:
                    return RB;
                // Baseline operator
                case 31:
                    // Fractional codes are rejected before the switch. For 2.5, the cast gives 2,
                    // which differs from 2.5, so this throws instead of returning EXPONENT.
                    if ((int)value != value) {
                        throw new ArgumentException("unknown operator");
                    }
                    switch ((int) value) {
                        case 1:
                            return UMINUS;
                        case 2:
                            return EXPONENT;
                        case 3:
                            return MULTIPLY;
                        case 4:
                            return DIVIDE;
                        case 5:
                            return PLUS;
                        case 6:
                            return MINUS;
                        default:
                            throw new ArgumentException("unknown operator");
                    }
                // Delimiter tokens
                case 24:
                    if ((int)value != value) {
                        throw new ArgumentException("unknown delimiter");
                    }
                    switch ((int) value) {
                        case 1:
                            return COMMA;
                        case 2:
                            return COLON;
                        default:
                            throw new ArgumentException("unknown delimiter");
                    }
                // Standard constant
                case 1:
                    // Constants, columns and user functions are new objects on each call. Because
                    // == on tokens compares references, only the shared kinds can be compared that
                    // way; all others need Equals.
                    return new Token(1, value);
                // Column reference
                case 10:
                    // A column index must be a whole, non-negative number, the same rule
                    // Column(int) enforces.
                    if ((int) value != value || value < 0) {
                        throw new ArgumentException("illegal column value");
                    }
                    return new Token(10, value);
                // User function
                case 11:
                    if ((int)value != value || value < 1) {
                        throw new ArgumentException("illegal user function value");
                    }
                    return new Token(11, value);
                // Internal function
                case 12:
                    // Code 31 here means ARCCOS and is unrelated to operator type 31, because
                    // lookup is keyed on type first.
                    if ((int) value != value) {
                        throw new ArgumentException("unknown internal function");
                    }
                    switch ((int) value) {
                        case 14:
                            return LOG10;
                        case 15:
                            return LN;
                        case 16:
                            return EXP;
                        case 17:
                            return ABS;
                        case 18:
                            return SQRT;
                        case 27:
                            return SIN;
                        case 28:
                            return COS;
                        case 29:
                            return TAN;
                        case 30:
                            return ARCSIN;
                        case 31:
                            return ARCCOS;
                        case 32:
                            return ARCTAN;
                        case 33:
                            return MIN;
                        case 34:
                            return MAX;
                        case 35:
                            return PWL;
                        case 36:
                            return SUM;
                        case 37:
                            return PROD;
                        case 46:
                            return SIGN;
                        default:
                            throw new ArgumentException("unknown internal function");
                    }
                default:
                    // Any type outside the listed codes throws, which keeps every token's type
                    // within the known set.
                    throw new ArgumentException("unknown token type");
            }
        }

        /// <summary>
        /// Convert self to printable string
        /// </summary>
        /// <returns>Printable string</returns>
        public override string ToString() { 
            // Named sub-values print their names; anything without a name here falls through to
            // the (type,value) form at the end.
            switch (type) {
                case 0: // End marker
                    return "EOF";
                case 21: // Left bracket
                    return "LB";
                case 22: // Right bracket
                    return "RB";
                case 31: // Baseline operator
                    switch ((int) value) {
                        case 1:
                            return "UMINUS";
                        case 2:
                            return "EXPONENT";
                        case 3:
                            return "MULTIPLY";
                        case 4:
                            return "DIVIDE";
                        case 5:
                            return "PLUS";
                        case 6:
                            return "MINUS";
                    }
                    break;
                case 24: // Delimiter tokens
                    switch ((int) value) {
                        case 1:
                            return "COMMA";
                        case 2:
                            return "COLON";
                    }
                    break;
                case 1: // Standard constant
                    return InternalUtils.FloatToString(value);
                case 10: // Column reference
                    // A whole value prints as an integer, so 7.0 gives column[7]. Any other value
                    // keeps its fractional form.
                    if (Math.Round(value) == value) {
                        return "column[" + (int)Math.Round(value) + "]";
                    } else {
                        return "column[" + InternalUtils.FloatToString(value) + "]";
                    }
                case 11: // User function
                    if (Math.Round(value) == value) {
                        return "func[" + (int)Math.Round(value) + "]";
                    } else {
                        return "func[" + InternalUtils.FloatToString(value) + "]";
                    }
                case 12: // Internal function
                    switch ((int) value) {
                        case 14:
                            return "LOG10";
                        case 15:
                            return "LN";
                        case 16:
                            return "EXP";
                        case 17:
                            return "ABS";
                        case 18:
                            return "SQRT";
                        case 27:
                            return "SIN";
                        case 28:
                            return "COS";
                        case 29:
                            return "TAN";
                        case 30:
                            return "ARCSIN";
                        case 31:
                            return "ARCCOS";
                        case 32:
                            return "ARCTAN";
                        case 33:
                            return "MIN";
                        case 34:
                            return "MAX";
                        case 35:
                            return "PWL";
                        case 36:
                            return "SUM";
                        case 37:
                            return "PROD";
                        case 46:
                            return "SIGN";
                    }
                    break;
            }
            // Default printout: (type_numeric,value)
            return "(" + type + "," + InternalUtils.FloatToString(value) + ")";
        }
    }
}
