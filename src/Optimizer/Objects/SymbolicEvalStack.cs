/*
 * Fixed-capacity stack of expressions used while parsing postfix formulas. Pushing past capacity,
 * or popping or peeking when empty, throws ArgumentException reporting a malformed formula.
 */
using System;

namespace Optimizer.Objects {
  sealed class SymbolicEvalStack {
    Expression[] stack;
    /// <summary>
    /// Number of entries held; the next push writes at this index.
    /// </summary>
    int pos;

    public SymbolicEvalStack(int capacity) {
      this.stack = new Expression[capacity];
      this.pos = 0;
    }

    public void Push(Expression e) {
      if(this.pos >= this.stack.Length) throw new ArgumentException("malformed formula");
      this.stack[this.pos++] = e;
    }

    public Expression Pop() {
      if(this.pos <= 0) throw new ArgumentException("malformed formula");
      return this.stack[--this.pos];
    }

    public Expression Peek() {
      if(this.pos <= 0) throw new ArgumentException("malformed formula");
      return this.stack[this.pos - 1];
    }

    public int Size() {
      return this.pos;
    }
  }
}
