using System;
using System.Collections.Generic;
using Optimizer.Maps;
using System.Linq;

using Optimizer.Functional;

namespace Optimizer
{
	public partial class XPRSprob : XPRSobject, ICloneable
	{
		#region Columns

		/// <summary>Builder to add multiple columns</summary>
		public int[,] BuildColumns(VariableBuilder.Array2Builder builder, Action<int[,]> transformResult) {
			// The builder's dimensions are read once here. They fix both the shape of the returned
			// array and how many columns are created.
			int dim1 = builder.GetDim(0), dim2 = builder.GetDim(1);
			var indices = new int[dim1, dim2];

			// Name storage is requested only when the builder has a name function, so builds
			// without names pass null names throughout.
			var colCreator = new ColumnCreator(this, dim1 + dim2, builder.GetName() != null);
			// success stays false if a bound, type, limit or name callback throws, or if Commit or
			// transformResult throws. The finally block then undoes every column this call added.
			bool success = false;
			try {

				// add columns
				int number = this.Cols;
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var type = builder.GetType();
				for (int i = 0; i < dim1; ++i) {
					for (int j = 0; j < dim2; ++j) {

						// When the builder leaves a callback null, the defaults are lower bound 0,
						// upper bound +infinity, type 'C', limit 0 and no name. The type value is
						// narrowed to a single byte before it becomes a char.
						colCreator.AddColumn(this,
							LB != null ? LB(i, j) : 0.0,
							UB != null ? UB(i, j) : double.PositiveInfinity,
							type != null ? (char)(byte)type(i, j) : 'C',
							limit != null ? limit(i, j) : 0.0,
							name != null ? name(i, j) : null);

						// New columns are numbered consecutively in row-major order, starting from
						// the column count read before the loop. This matches the order of the
						// AddColumn calls. Example: with 10 existing columns and dims 2 by 3, the
						// indices run from 10 to 15 and indices[1,0] is 13.
						indices[i, j] = number++;
					}
				}

				colCreator.Commit(this);

				// transformResult runs after Commit but still inside the try. If it throws, the
				// committed columns are undone and no indices are returned.
				transformResult(indices);

				success = true;

			} finally {
				if (!success) colCreator.Undo(this);
			}

			return indices;
		}

		/// <summary>Builder to add multiple columns</summary>
		public int[,] BuildColumns(VariableBuilder.Array2Builder builder) {
			// Same as the two-argument form with a transform that does nothing.
			return BuildColumns(builder, (indices => {}));
		}

		/// <summary>Builder to add multiple columns</summary>
		public I BuildColumns<I>(VariableBuilder.Array2Builder builder, Func<I> makeResult, Action<I,int,int,int> addResult) {
			// makeResult runs before any column is added, so it is called even when the build
			// later fails; ret is then discarded.
			var ret = makeResult();
			// The cells are visited in the same row-major order used for numbering, once each and
			// only after Commit. An exception from addResult undoes all the new columns.
			BuildColumns(builder, indices => {
				for (int i = 0, dim1 = builder.GetDim(0); i < dim1; ++i)
				for (int j = 0, dim2 = builder.GetDim(1); j < dim2; ++j)
					addResult(ret, i, j, indices[i,j]);
			});
			return ret;
		}

		/// <summary>
		/// Adds one column per combination of keys that passes the filter. Each index is handed to
		/// addKey, then makeResult is called after a successful Commit.
		/// </summary>
		public void BuildColumns<K1,K2>(VariableBuilder.Map2Builder<K1,K2> builder, Action<K1,K2,int> addKey, Action makeResult) {

			// Captured before any column is added, so the first accepted key combination gets the
			// current column count as its index.
			int number = this.Cols;

			int size = 1;

			var iterable1 = builder.GetIterable1();
			// Each size hint is clamped to at least 1, so an empty or zero hint does not turn the
			// whole product passed to ColumnCreator into 0. Example: hints 4 and 0 give a size of
			// 4.
			size *= Math.Max(Utils.SizeHint<K1>(iterable1), 1);

			var iterable2 = builder.GetIterable2();
			size *= Math.Max(Utils.SizeHint<K2>(iterable2), 1);

			var colCreator = new ColumnCreator(this, size, builder.GetName() != null);
			bool success = false;
			try {
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var type = builder.GetType();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var filter = builder.GetFilter();

				// iterable2 is enumerated again for every k1, so it must yield the same keys each
				// time. A lazy sequence is re-run on each pass.
				foreach (var k1 in iterable1) {
					foreach (var k2 in iterable2) {

						// Rejected combinations consume no index, so the indices stay contiguous.
						// Example: with 10 existing columns and keys a,b by x,y, rejecting (a,y)
						// gives (a,x)=10, (b,x)=11 and (b,y)=12.
						if (filter != null && !filter(k1, k2))
							continue;

						// Repeated keys in an iterable are not merged; every occurrence creates
						// its own column.
						colCreator.AddColumn(this,
							LB != null ? LB(k1, k2) : 0.0,
							UB != null ? UB(k1, k2) : double.PositiveInfinity,
							type != null ? (char)(byte)type(k1, k2) : 'C',
							limit != null ? limit(k1, k2) : 0.0,
							name != null ? name(k1, k2) : null);

						// addKey sees each index before Commit. If the build then fails, the
						// columns are undone, but anything addKey already recorded stays.
						addKey(k1, k2, number++);
					}
				}

				colCreator.Commit(this);

				// An exception from makeResult also undoes the new columns.
				makeResult();

				success = true;

			} finally {
				if (!success) colCreator.Undo(this);
			}

		}
		public HashMap2<K1, K2, int> BuildColumns<K1, K2>(VariableBuilder.Map2Builder<K1, K2> builder) {
			// The map is returned only if the whole build succeeds.
			var ret = new HashMap2<K1, K2, int>();
			this.BuildColumns(builder, (k1, k2, idx) => ret[k1,k2] = idx, () => {});
			return ret;
		}

		public I BuildColumns<I,K1,K2>(VariableBuilder.Map2Builder<K1,K2> builder, Func<I> makeResult, Action<I,K1,K2,int> addResult) {
			// makeResult runs before building. addResult is then called inside the key loop,
			// before the columns are committed.
			var ret = makeResult();
			this.BuildColumns(builder, (k1, k2, idx) => addResult(ret, k1, k2, idx), () => {});
			return ret;
		}

		public VariableBuilder.ColumnArray2Builder AddColumns(int dim1, int dim2) {
			return new VariableBuilder.ColumnArray2Builder(dim1, dim2, this);
		}

		public VariableBuilder.ColumnMap2Builder<K1,K2> AddColumns<K1,K2>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2) {
			return new VariableBuilder.ColumnMap2Builder<K1,K2>(iterable1, iterable2, this);
		}

		public VariableBuilder.ColumnMap2Builder<K1,K2> AddColumns<K1,K2>(K1[] arr1, K2[] arr2) {
			return new VariableBuilder.ColumnMap2Builder<K1,K2>(arr1, arr2, this);
		}


		/// <summary>Builder to add multiple columns</summary>
		public int[,,] BuildColumns(VariableBuilder.Array3Builder builder, Action<int[,,]> transformResult) {
			// Same scheme as the two-dimensional form, with k as the innermost index.
			int dim1 = builder.GetDim(0), dim2 = builder.GetDim(1), dim3 = builder.GetDim(2);
			var indices = new int[dim1, dim2, dim3];

			var colCreator = new ColumnCreator(this, dim1 + dim2 + dim3, builder.GetName() != null);
			bool success = false;
			try {

				// add columns
				int number = this.Cols;
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var type = builder.GetType();
				// Row-major numbering: indices[i,j,k] = starting count + (i*dim2 + j)*dim3 + k.
				// Example: with 0 existing columns and dims 2,3,4, indices[1,2,3] is 23.
				for (int i = 0; i < dim1; ++i) {
					for (int j = 0; j < dim2; ++j) {
						for (int k = 0; k < dim3; ++k) {

							colCreator.AddColumn(this,
								LB != null ? LB(i,j,k) : 0.0,
								UB != null ? UB(i,j,k) : double.PositiveInfinity,
								type != null ? (char)(byte)type(i,j,k) : 'C',
								limit != null ? limit(i,j,k) : 0.0,
								name != null ? name(i,j,k) : null);

							indices[i,j,k] = number++;
						}
					}
				}

				colCreator.Commit(this);

				transformResult(indices);

				success = true;

			} finally {
				// Undo runs for failures in any callback, in Commit or in transformResult.
				if (!success) colCreator.Undo(this);
			}

			return indices;
		}

		/// <summary>Builder to add multiple columns</summary>
		public int[,,] BuildColumns(VariableBuilder.Array3Builder builder) {
			return BuildColumns(builder, (indices => {}));
		}

		/// <summary>Builder to add multiple columns</summary>
		public I BuildColumns<I>(VariableBuilder.Array3Builder builder, Func<I> makeResult, Action5<I,int,int,int,int> addResult) {
			// makeResult is called even if the build later fails.
			var ret = makeResult();
			BuildColumns(builder, indices => {
				for (int i = 0, dim1 = builder.GetDim(0); i < dim1; ++i)
				for (int j = 0, dim2 = builder.GetDim(1); j < dim2; ++j)
				for (int k = 0, dim3 = builder.GetDim(2); k < dim3; ++k)
					addResult(ret, i, j, k, indices[i,j,k]);
			});
			return ret;
		}

		/// <summary>
		/// Same scheme as the two-key form. The filter receives all three keys, and rejected
		/// combinations take no index.
		/// </summary>
		public void BuildColumns<K1,K2,K3>(VariableBuilder.Map3Builder<K1,K2,K3> builder, Action<K1,K2,K3,int> addKey, Action makeResult) {

			int number = this.Cols;

			int size = 1;

			var iterable1 = builder.GetIterable1();
			// A hint below 1 counts as 1 so the product never becomes 0.
			size *= Math.Max(Utils.SizeHint<K1>(iterable1), 1);

			var iterable2 = builder.GetIterable2();
			size *= Math.Max(Utils.SizeHint<K2>(iterable2), 1);

			var iterable3 = builder.GetIterable3();
			size *= Math.Max(Utils.SizeHint<K3>(iterable3), 1);

			var colCreator = new ColumnCreator(this, size, builder.GetName() != null);
			bool success = false;
			try {
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var type = builder.GetType();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var filter = builder.GetFilter();

				// Inner iterables are re-enumerated for every combination of outer keys.
				foreach (var k1 in iterable1) {
					foreach (var k2 in iterable2) {
						foreach (var k3 in iterable3) {

							if (filter != null && !filter(k1, k2, k3))
								continue;

							colCreator.AddColumn(this,
								LB != null ? LB(k1, k2, k3) : 0.0,
								UB != null ? UB(k1, k2, k3) : double.PositiveInfinity,
								type != null ? (char)(byte)type(k1, k2, k3) : 'C',
								limit != null ? limit(k1, k2, k3) : 0.0,
								name != null ? name(k1, k2, k3) : null);

							// Indices reach addKey before Commit and are not withdrawn if the
							// build fails.
							addKey(k1, k2, k3, number++);
						}
					}
				}

				colCreator.Commit(this);

				makeResult();

				success = true;

			} finally {
				// Undo covers failures in callbacks, Commit and makeResult.
				if (!success) colCreator.Undo(this);
			}

		}
		public HashMap3<K1, K2, K3, int> BuildColumns<K1, K2, K3>(VariableBuilder.Map3Builder<K1, K2, K3> builder) {
			var ret = new HashMap3<K1, K2, K3, int>();
			this.BuildColumns(builder, (k1, k2, k3, idx) => ret[k1,k2,k3] = idx, () => {});
			return ret;
		}

		public I BuildColumns<I,K1,K2,K3>(VariableBuilder.Map3Builder<K1,K2,K3> builder, Func<I> makeResult, Action5<I,K1,K2,K3,int> addResult) {
			var ret = makeResult();
			// addResult is called before Commit, in key order.
			this.BuildColumns(builder, (k1, k2, k3, idx) => addResult(ret, k1, k2, k3, idx), () => {});
			return ret;
		}

		public VariableBuilder.ColumnArray3Builder AddColumns(int dim1, int dim2, int dim3) {
			return new VariableBuilder.ColumnArray3Builder(dim1, dim2, dim3, this);
		}

		public VariableBuilder.ColumnMap3Builder<K1,K2,K3> AddColumns<K1,K2,K3>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3) {
			return new VariableBuilder.ColumnMap3Builder<K1,K2,K3>(iterable1, iterable2, iterable3, this);
		}

		public VariableBuilder.ColumnMap3Builder<K1,K2,K3> AddColumns<K1,K2,K3>(K1[] arr1, K2[] arr2, K3[] arr3) {
			return new VariableBuilder.ColumnMap3Builder<K1,K2,K3>(arr1, arr2, arr3, this);
		}


		/// <summary>Builder to add multiple columns</summary>
		public int[,,,] BuildColumns(VariableBuilder.Array4Builder builder, Action<int[,,,]> transformResult) {
			// Same scheme as the lower-dimensional forms, numbered in row-major order with l
			// innermost.
			int dim1 = builder.GetDim(0), dim2 = builder.GetDim(1), dim3 = builder.GetDim(2), dim4 = builder.GetDim(3);
			var indices = new int[dim1, dim2, dim3, dim4];

			var colCreator = new ColumnCreator(this, dim1 + dim2 + dim3 + dim4, builder.GetName() != null);
			bool success = false;
			try {

				// add columns
				int number = this.Cols;
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var type = builder.GetType();
				for (int i = 0; i < dim1; ++i) {
					for (int j = 0; j < dim2; ++j) {
						for (int k = 0; k < dim3; ++k) {
							for (int l = 0; l < dim4; ++l) {

								colCreator.AddColumn(this,
									LB != null ? LB(i,j,k,l) : 0.0,
									UB != null ? UB(i,j,k,l) : double.PositiveInfinity,
									type != null ? (char)(byte)type(i,j,k,l) : 'C',
									limit != null ? limit(i,j,k,l) : 0.0,
									name != null ? name(i,j,k,l) : null);

								// Example: with dims 2,2,2,2 and 5 existing columns,
								// indices[1,0,1,1] is 5 + 11 = 16.
								indices[i,j,k,l] = number++;
							}
						}
					}
				}

				colCreator.Commit(this);

				transformResult(indices);

				success = true;

			} finally {
				if (!success) colCreator.Undo(this);
			}

			return indices;
		}

		/// <summary>Builder to add multiple columns</summary>
		public int[,,,] BuildColumns(VariableBuilder.Array4Builder builder) {
			return BuildColumns(builder, (indices => {}));
		}

		/// <summary>Builder to add multiple columns</summary>
		public I BuildColumns<I>(VariableBuilder.Array4Builder builder, Func<I> makeResult, Action6<I,int,int,int,int,int> addResult) {
			// makeResult is called even if the build later fails. addResult runs only after
			// Commit.
			var ret = makeResult();
			BuildColumns(builder, indices => {
				for (int i = 0, dim1 = builder.GetDim(0); i < dim1; ++i)
				for (int j = 0, dim2 = builder.GetDim(1); j < dim2; ++j)
				for (int k = 0, dim3 = builder.GetDim(2); k < dim3; ++k)
				for (int l = 0, dim4 = builder.GetDim(3); l < dim4; ++l)
					addResult(ret, i, j, k, l, indices[i,j,k,l]);
			});
			return ret;
		}

		/// <summary>
		/// Same scheme as the lower-dimensional key forms, with four keys.
		/// </summary>
		public void BuildColumns<K1,K2,K3,K4>(VariableBuilder.Map4Builder<K1,K2,K3,K4> builder, Action5<K1,K2,K3,K4,int> addKey, Action makeResult) {

			int number = this.Cols;

			int size = 1;

			var iterable1 = builder.GetIterable1();
			// A hint below 1 counts as 1 so the product never becomes 0.
			size *= Math.Max(Utils.SizeHint<K1>(iterable1), 1);

			var iterable2 = builder.GetIterable2();
			size *= Math.Max(Utils.SizeHint<K2>(iterable2), 1);

			var iterable3 = builder.GetIterable3();
			size *= Math.Max(Utils.SizeHint<K3>(iterable3), 1);

			var iterable4 = builder.GetIterable4();
			size *= Math.Max(Utils.SizeHint<K4>(iterable4), 1);

			var colCreator = new ColumnCreator(this, size, builder.GetName() != null);
			bool success = false;
			try {
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var type = builder.GetType();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var filter = builder.GetFilter();

				// Inner iterables are re-enumerated for every combination of outer keys.
				foreach (var k1 in iterable1) {
					foreach (var k2 in iterable2) {
						foreach (var k3 in iterable3) {
							foreach (var k4 in iterable4) {

								if (filter != null && !filter(k1, k2, k3, k4))
									continue;

								colCreator.AddColumn(this,
									LB != null ? LB(k1, k2, k3, k4) : 0.0,
									UB != null ? UB(k1, k2, k3, k4) : double.PositiveInfinity,
									type != null ? (char)(byte)type(k1, k2, k3, k4) : 'C',
									limit != null ? limit(k1, k2, k3, k4) : 0.0,
									name != null ? name(k1, k2, k3, k4) : null);

								// Indices reach addKey before Commit and are not withdrawn if the
								// build fails.
								addKey(k1, k2, k3, k4, number++);
							}
						}
					}
				}

				colCreator.Commit(this);

				makeResult();

				success = true;

			} finally {
				if (!success) colCreator.Undo(this);
			}

		}
		public HashMap4<K1, K2, K3, K4, int> BuildColumns<K1, K2, K3, K4>(VariableBuilder.Map4Builder<K1, K2, K3, K4> builder) {
			var ret = new HashMap4<K1, K2, K3, K4, int>();
			this.BuildColumns(builder, (k1, k2, k3, k4, idx) => ret[k1,k2,k3,k4] = idx, () => {});
			return ret;
		}

		public I BuildColumns<I,K1,K2,K3,K4>(VariableBuilder.Map4Builder<K1,K2,K3,K4> builder, Func<I> makeResult, Action6<I,K1,K2,K3,K4,int> addResult) {
			var ret = makeResult();
			// addResult is called before Commit, in key order.
			this.BuildColumns(builder, (k1, k2, k3, k4, idx) => addResult(ret, k1, k2, k3, k4, idx), () => {});
			return ret;
		}

		public VariableBuilder.ColumnArray4Builder AddColumns(int dim1, int dim2, int dim3, int dim4) {
			return new VariableBuilder.ColumnArray4Builder(dim1, dim2, dim3, dim4, this);
		}

		public VariableBuilder.ColumnMap4Builder<K1,K2,K3,K4> AddColumns<K1,K2,K3,K4>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4) {
			return new VariableBuilder.ColumnMap4Builder<K1,K2,K3,K4>(iterable1, iterable2, iterable3, iterable4, this);
		}

		public VariableBuilder.ColumnMap4Builder<K1,K2,K3,K4> AddColumns<K1,K2,K3,K4>(K1[] arr1, K2[] arr2, K3[] arr3, K4[] arr4) {
			return new VariableBuilder.ColumnMap4Builder<K1,K2,K3,K4>(arr1, arr2, arr3, arr4, this);
		}


		/// <summary>Builder to add multiple columns</summary>
		public int[,,,,] BuildColumns(VariableBuilder.Array5Builder builder, Action<int[,,,,]> transformResult) {
			// Same scheme as the lower-dimensional forms, numbered in row-major order with m
			// innermost.
			int dim1 = builder.GetDim(0), dim2 = builder.GetDim(1), dim3 = builder.GetDim(2), dim4 = builder.GetDim(3), dim5 = builder.GetDim(4);
			var indices = new int[dim1, dim2, dim3, dim4, dim5];

			var colCreator = new ColumnCreator(this, dim1 + dim2 + dim3 + dim4 + dim5, builder.GetName() != null);
			bool success = false;
			try {

				// add columns
				int number = this.Cols;
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var type = builder.GetType();
				for (int i = 0; i < dim1; ++i) {
					for (int j = 0; j < dim2; ++j) {
						for (int k = 0; k < dim3; ++k) {
							for (int l = 0; l < dim4; ++l) {
								for (int m = 0; m < dim5; ++m) {

									colCreator.AddColumn(this,
										LB != null ? LB(i,j,k,l,m) : 0.0,
										UB != null ? UB(i,j,k,l,m) : double.PositiveInfinity,
										type != null ? (char)(byte)type(i,j,k,l,m) : 'C',
										limit != null ? limit(i,j,k,l,m) : 0.0,
										name != null ? name(i,j,k,l,m) : null);

									// Example: with dims 1,1,1,2,3 and 0 existing columns,
									// indices[0,0,0,1,2] is 5.
									indices[i,j,k,l,m] = number++;
								}
							}
						}
					}
				}

				colCreator.Commit(this);

				transformResult(indices);

				success = true;

			} finally {
				// Undo covers failures in callbacks, Commit and transformResult.
				if (!success) colCreator.Undo(this);
			}

			return indices;
		}

		/// <summary>Builder to add multiple columns</summary>
		public int[,,,,] BuildColumns(VariableBuilder.Array5Builder builder) {
			return BuildColumns(builder, (indices => {}));
		}

		/// <summary>Builder to add multiple columns</summary>
		public I BuildColumns<I>(VariableBuilder.Array5Builder builder, Func<I> makeResult, Action7<I,int,int,int,int,int,int> addResult) {
			// makeResult is called even if the build later fails. addResult runs only after
			// Commit.
			var ret = makeResult();
			BuildColumns(builder, indices => {
				for (int i = 0, dim1 = builder.GetDim(0); i < dim1; ++i)
				for (int j = 0, dim2 = builder.GetDim(1); j < dim2; ++j)
				for (int k = 0, dim3 = builder.GetDim(2); k < dim3; ++k)
				for (int l = 0, dim4 = builder.GetDim(3); l < dim4; ++l)
				for (int m = 0, dim5 = builder.GetDim(4); m < dim5; ++m)
					addResult(ret, i, j, k, l, m, indices[i,j,k,l,m]);
			});
			return ret;
		}

		/// <summary>
		/// Same scheme as the lower-dimensional key forms, with five keys.
		/// </summary>
		public void BuildColumns<K1,K2,K3,K4,K5>(VariableBuilder.Map5Builder<K1,K2,K3,K4,K5> builder, Action6<K1,K2,K3,K4,K5,int> addKey, Action makeResult) {

			int number = this.Cols;

			int size = 1;

			var iterable1 = builder.GetIterable1();
			// A hint below 1 counts as 1 so the product never becomes 0.
			size *= Math.Max(Utils.SizeHint<K1>(iterable1), 1);

			var iterable2 = builder.GetIterable2();
			size *= Math.Max(Utils.SizeHint<K2>(iterable2), 1);

			var iterable3 = builder.GetIterable3();
			size *= Math.Max(Utils.SizeHint<K3>(iterable3), 1);

			var iterable4 = builder.GetIterable4();
			size *= Math.Max(Utils.SizeHint<K4>(iterable4), 1);

			var iterable5 = builder.GetIterable5();
			size *= Math.Max(Utils.SizeHint<K5>(iterable5), 1);

			var colCreator = new ColumnCreator(this, size, builder.GetName() != null);
			bool success = false;
			try {
				var LB = builder.GetLB();
				var UB = builder.GetUB();
				var type = builder.GetType();
				var limit = builder.GetLimit();
				var name = builder.GetName();
				var filter = builder.GetFilter();

				// Inner iterables are re-enumerated for every combination of outer keys.
				foreach (var k1 in iterable1) {
					foreach (var k2 in iterable2) {
						foreach (var k3 in iterable3) {
							foreach (var k4 in iterable4) {
								foreach (var k5 in iterable5) {

									if (filter != null && !filter(k1, k2, k3, k4, k5))
										continue;

									colCreator.AddColumn(this,
										LB != null ? LB(k1, k2, k3, k4, k5) : 0.0,
										UB != null ? UB(k1, k2, k3, k4, k5) : double.PositiveInfinity,
										type != null ? (char)(byte)type(k1, k2, k3, k4, k5) : 'C',
										limit != null ? limit(k1, k2, k3, k4, k5) : 0.0,
										name != null ? name(k1, k2, k3, k4, k5) : null);

									// Indices reach addKey before Commit and are not withdrawn if
									// the build fails.
									addKey(k1, k2, k3, k4, k5, number++);
								}
							}
						}
					}
				}

				colCreator.Commit(this);

				makeResult();

				success = true;

			} finally {
				if (!success) colCreator.Undo(this);
			}

		}
		public HashMap5<K1, K2, K3, K4, K5, int> BuildColumns<K1, K2, K3, K4, K5>(VariableBuilder.Map5Builder<K1, K2, K3, K4, K5> builder) {
			var ret = new HashMap5<K1, K2, K3, K4, K5, int>();
			this.BuildColumns(builder, (k1, k2, k3, k4, k5, idx) => ret[k1,k2,k3,k4,k5] = idx, () => {});
			return ret;
		}

		public I BuildColumns<I,K1,K2,K3,K4,K5>(VariableBuilder.Map5Builder<K1,K2,K3,K4,K5> builder, Func<I> makeResult, Action7<I,K1,K2,K3,K4,K5,int> addResult) {
			var ret = makeResult();
			// addResult is called before Commit, in key order.
			this.BuildColumns(builder, (k1, k2, k3, k4, k5, idx) => addResult(ret, k1, k2, k3, k4, k5, idx), () => {});
			return ret;
		}

		public VariableBuilder.ColumnArray5Builder AddColumns(int dim1, int dim2, int dim3, int dim4, int dim5) {
			return new VariableBuilder.ColumnArray5Builder(dim1, dim2, dim3, dim4, dim5, this);
		}

		public VariableBuilder.ColumnMap5Builder<K1,K2,K3,K4,K5> AddColumns<K1,K2,K3,K4,K5>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, IEnumerable<K5> iterable5) {
			return new VariableBuilder.ColumnMap5Builder<K1,K2,K3,K4,K5>(iterable1, iterable2, iterable3, iterable4, iterable5, this);
		}

		public VariableBuilder.ColumnMap5Builder<K1,K2,K3,K4,K5> AddColumns<K1,K2,K3,K4,K5>(K1[] arr1, K2[] arr2, K3[] arr3, K4[] arr4, K5[] arr5) {
			return new VariableBuilder.ColumnMap5Builder<K1,K2,K3,K4,K5>(arr1, arr2, arr3, arr4, arr5, this);
		}

        #endregion

		/// <summary>
		/// Additional rows to allocate for the matrix
		/// </summary>
		/// <remarks>
		/// <para>If you plan to add new rows to the problem after it has already
		/// been loaded, you can use this control to specify additional space
		/// that should be allocated in advance to accomodate these new rows.</para>
		/// <para>This can help speed things up significantly if a large number
		/// of rows are going to be added one at a time.</para>
		/// </remarks>
		public int ExtraRows {
			get {
				return GetIntControl(8004);
			}
			set {
				SetIntControl(8004, value);
			}
		}

		/// <summary>
		/// Additional columns to allocate for the matrix
		/// </summary>
		/// <remarks>
		/// <para>If you plan to add new columns to the problem after it has already
		/// been loaded, you can use this control to specify additional space
		/// that should be allocated in advance to accomodate these new columns.</para>
		/// <para>This can help speed things up siginificantly if a large number
		/// of columns are going to be added one at a time.</para>
		/// </remarks>
		public int ExtraCols {
			get {
				return GetIntControl(8005);
			}
			set {
				SetIntControl(8005, value);
			}
		}

		/// <summary>
		/// Additional nonzero values to allocate for the matrix
		/// </summary>
		/// <remarks>
		/// <para>If you plan to add new rows or columns to the problem after it
		/// has already been loaded, you can use this control to specify
		/// additional space that should be allocated in advance to accomodate
		/// the new constraints (probably) that you want to enter. </para>
		/// <para>This can help speed things up significantly if a large number
		/// of new rows or columns are going to be added one at a time.</para>
		/// </remarks>
		public long ExtraElems {
			get {
				// Read and written through the 64-bit control accessors, unlike the row and column
				// counts.
				return GetLongControl(8006);
			}
			set {
				SetLongControl(8006, value);
			}
		}
		/// <summary>
		/// Iteration limit for the simplex method
		/// </summary>
		/// <remarks>
		/// Specifies the number of iterations after which the optimization algorithm stops
		/// even if optimality has not been reached.
		/// </remarks>
		public int LPIterLimit {
			get {
				return GetIntControl(8007);
			}
			set {
				SetIntControl(8007, value);
			}
		}

		/// <summary>
		/// Specifies whether detailed message about the algorithm's progress should be displayed on screen
		/// </summary>
		/// <remarks>
		/// The printed output refers to the progress of the optimization algorithm
		/// - such as the simplex or the barrier method - rather than to the
		/// progress of the overall problem-solving process (e.g. MIP output
		/// for MIP problems).
		/// </remarks>
		public int LPLog {
			get {
				return GetIntControl(8009);
			}
			set {
				SetIntControl(8009, value);
			}
		}

		/// <summary>
		/// Specifies whether and how to scale the problem before solving
		/// </summary>
		/// <remarks>
		/// <para>The values specified in the matrix should be relatively similar.
		/// Otherwise, numerical trouble and stalling are likely to be encountered
		/// during optimization.</para>
		/// </remarks>
		public int Scaling {
			get {
				return GetIntControl(8010);
			}
			set {
				SetIntControl(8010, value);
			}
		}

		/// <summary>
		/// Whether to perform presolving
		/// </summary>
		/// <remarks>
		///<para>
		/// Controls whether presolving should be performed before the problem is
		/// solved. Note that simplex and MIP solution procedures can only be
		/// used if the same value of the presolve control is specified for
		/// both algorithms.
		///</para>
		///<para>
		/// Note that it is recommended to switch off presolve when computing
		/// IIS, otherwise the IIS found may not be fully compliant with the
		/// original problem.
		///</para>
		/// </remarks>
		public int Presolve {
			get {
				return GetIntControl(8011);
			}
			set {
				SetIntControl(8011, value);
			}
		}

		/// <summary>
		/// Controls the crash procedure for initial basis generation
		/// </summary>
		public int Crash {
			get {
				return GetIntControl(8012);
			}
			set {
				SetIntControl(8012, value);
			}
		}

		/// <summary>
		/// Pricing algorithm to use in the simplex method
		/// </summary>
		public int PricingAlg {
			get {
				return GetIntControl(8013);
			}
			set {
				SetIntControl(8013, value);
			}
		}
		/// <summary>
		/// Frequency for recomputing the basis inverse
		/// </summary>
		/// <remarks>
		///<para>
		/// Specifies how often to recompute the inverse of the basis matrix,
		/// in other words how often to refactorize the matrix.
		///</para>
		///<para>
		/// Note that -1 will let Xpress determine the refactoring frequency
		/// automatically.
		///</para>
		/// </remarks>
		public int InvertFreq {
			get {
				return GetIntControl(8014);
			}
			set {
				SetIntControl(8014, value);
			}
		}

		/// <summary>
		/// Minimum frequency for refactorizations
		/// </summary>
		/// <remarks>
		/// Controls the minimum interval for triggering basis refactorizations.
		/// </remarks>
		public int InvertMin {
			get {
				return GetIntControl(8015);
			}
			set {
				SetIntControl(8015, value);
			}
		}

		/// <summary>
		/// The maximum number of nodes to be evaluated in the branch and bound
		/// </summary>
		/// <remarks>
		///<para>
		/// This controls the maximum number of nodes to be evaluated in the MIP search.
		/// A value of zero means no limit, unless specified by one of the callback
		/// functions.
		///</para>
		/// </remarks>
		public int MaxNode {
			get {
				return GetIntControl(8018);
			}
			set {
				SetIntControl(8018, value);
			}
		}

		/// <summary>
		/// The maximum time allowed for solving the problem
		/// </summary>
		[Obsolete("Obsolete since version 41.00")]
		public int MaxTime {
			get {
				return GetIntControl(8020);
			}
			set {
				SetIntControl(8020, value);
			}
		}

		/// <summary>
		/// Specifies the maximum number of MIP solutions found that will be
		/// stored as MIP solution pool.
		/// </summary>
		public int MaxMIPSol {
			get {
				return GetIntControl(8021);
			}
			set {
				SetIntControl(8021, value);
			}
		}

		/// <summary>
		/// Maximum number of passes to use during the sifting process
		/// </summary>
		/// <remarks>
		/// Xpress automatically determines the number of passes. Use a non-negative value to
		/// overwrite the automatic setting.
		/// </remarks>
		public int SiftPasses {
			get {
				return GetIntControl(8022);
			}
			set {
				SetIntControl(8022, value);
			}
		}
	}
}
