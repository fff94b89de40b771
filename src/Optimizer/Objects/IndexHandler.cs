using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Optimizer.Objects {

/// <summary>
/// Manages the assignment of <c>IIndex</c> objects to internal object indices of the problem's variables/ constraints.
///
/// Every problem has one index handler of any type T for global and one local index handler per
/// model implementing the intermediate representation.
/// When objects are readded to the problem from the intermediate representation, their readdition will be handled by the local index handlers.
/// </summary>
internal abstract class IndexHandler<T> where T : IIndex {
    /// <summary>
    /// This integer attribute is queried from the problem for the current object count, and every
    /// range check uses it.
    /// </summary>
    internal readonly int attribute;
    /// <summary>
    /// Given to each new instance and only ever increased, so serials stay unique and in creation
    /// order, even after deletions or Drop.
    /// </summary>
    private long serial;
    /// <summary>
    /// A lazily built cache where position equals current index. Null entries have no wrapper yet;
    /// Drop resets the whole list to null.
    /// </summary>
    private List<T> objects;

    public IndexHandler(int attribute)
    {
        this.attribute = attribute;
        serial = 0;
        objects = null;
    }

    /// <summary>
    /// Return the object with the given index from this handler.
    /// If no such object exists, it is created according to the
    /// problems index space size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public T ObjectForIndex(XpressProblem prob, int index)
    {
        int n = prob.GetIntAttrib(attribute);
        // Indices are validated against the live count from the optimizer, not against the cache
        // size.
        if(index < 0 || index >= n)
            throw new NotInProblemException("invalid index", index);

        if(objects == null) {
            objects = new List<T>();
        }

        if(objects.Count < n) {
            if(objects.Count < n) {
                objects.AddRange(Enumerable.Repeat(default(T), n));
            } else {
                objects.RemoveRange(n, objects.Count - n);
            }
        }
        var obj = objects[index];
        // Wrappers are created on first request only, so an index keeps returning the same
        // instance until it is deleted or dropped.
        if(obj == null) {
            obj = MakeInstance(prob, serial++, index);
            objects[index] = obj;
        }
        return obj;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void FillObjects(XpressProblem prob, int first, int last, T[] objs)
    {
        int n = prob.GetIntAttrib(attribute);
        // An empty range returns before any bounds checks.
        if(last < first) {
            return;
        }
        if(first < 0 || first >= n)
            throw new NotInProblemException("invalid index", first);
        if(last < 0 || last >= n)
            throw new NotInProblemException("invalid index", last);
        if(objects == null) {
            objects = new List<T>();
        }
        if(objects.Count < n) {
            if(objects.Count < n) {
                objects.AddRange(Enumerable.Repeat(default(T), n));
            } else {
                objects.RemoveRange(n, objects.Count - n);
            }
        }
        // objs[0] receives index first, so objs needs last - first + 1 slots, e.g. 3 for first 3
        // and last 5.
        for(int i = 0; i <= last - first; i++) {
            int index = first + i;
            var obj = objects[index];
            if(obj == null) {
                obj = MakeInstance(prob, serial++, index);
                objects[index] = obj;
            }
            objs[i] = obj;
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void DeleteIndices(XpressProblem prob, int count, int[] indices)
    {
        // A null array or zero count deletes nothing, not even in the optimizer.
        if(indices == null || count == 0)
            return;

        int[] del_indices = new int[0];
        int n = 0;
        // With no cache there are no wrappers to renumber, so validation and compaction are
        // skipped, but the optimizer deletion still runs.
        if(objects != null) {
            n = prob.GetIntAttrib(attribute);
            for(int i = 0; i < count; i++) {
                if(indices[i] < 0 || indices[i] >= n)
                    throw new NotInProblemException("invalid index", indices[i]);
            }
            // Only the first count entries are copied and sorted; the caller's array stays in its
            // order.
            del_indices = indices.Take(count).ToArray();
        }

        // actually delete rows in optimizer
        DelIndices(prob, count, indices);

        // adjust local handler
        if(del_indices.Length > 0) {
            // src walks old positions and target new ones, while offset counts deletions passed so
            // far. Deleting 1 and 3 from 0..4 moves 2 to 1 and 4 to 2, with shifts of -1 and -2.
            int offset = 0;
            int next_idx = 0;

            Array.Sort(del_indices);

            // Positions below the smallest deleted index keep their slot and index, so the scan
            // starts there.
            int target = del_indices[0];
            int src = del_indices[0];

            // n was read before the optimizer deletion, so it is the old count.
            while(src < n && src < objects.Count) {
                if(next_idx < count && src == del_indices[next_idx]) {
                    offset++;
                    next_idx++;
                    if(objects[src] != null)
                        objects[src].MarkDeleted();
                } else {
                    // move up
                    if(objects[src] != null)
                        objects[src].UpdateIndex(-offset);
                    objects[target] = objects[src];
                    // target is always behind src here, because the first visited position is a
                    // deleted one, so clearing src never erases a moved entry.
                    objects[src] = default(T);
                    target++;
                }
                src++;
            }

            // zero out remaining cells if necessary
            while(target < objects.Count) {
                // The freed tail holds no wrappers; they are recreated on demand.
                objects[target] = default(T);
                target++;
            }
        }
    }

    /// <summary>
    /// Delete objects (arrays of valid Index)
    ///
    /// Deleted objects will be marked as such.
    /// In particular, the indexes of the given objects will become invalid.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void DeleteObjects<O>(XpressProblem prob, O[] objs) where O: IIndex
    {
        if(objs == null || objs.Length == 0)
            return;
        int[] indices = new int[objs.Length];
        int cnt = 0;
        foreach(var o in objs) {
            var idx = (IIndex)o;
            // Each object must belong to exactly this problem before anything is deleted.
            if(idx.GetProblem() != prob)
                throw new NotInProblemException("cannot delete object that is not in this problem");
            indices[cnt++] = idx.GetIndex();
        }
        this.DeleteIndices(prob, indices.Length, indices);
    }

    /// <summary>
    /// Drop all objects at once.
    ///
    /// This function should be called before any problem modification that
    /// involves renumbering of indices (in addition to any other modifications!),
    /// as it is done e.g. by Xprs.DelCols or Xprs.DelRows.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Drop()
    {
        if(objects == null)
            return;
        // Each cached wrapper is marked deleted, so references held elsewhere become invalid
        // instead of pointing at renumbered indices.
        foreach(var o in objects) {
            if(o != null)
                o.MarkDeleted();
        }
        objects = null;
    }

    /// <summary>
    /// Create an object instance of type T
    /// </summary>
    protected abstract T MakeInstance(XpressProblem prob, long serial, int index);

    /// <summary>
    /// Delete multiple objects from the optimizer in one run
    /// </summary>
    protected abstract void DelIndices(XpressProblem prob, int count, int[] indices);

    /// <summary>
    /// Get an array of objects for the given index range.
    ///
    /// @param first first index to get
    /// @param last last index that will be returned
    /// @return array of objects with indices from first to last (including last)
    /// </summary>
    internal abstract T[] ObjectsForIndices(XpressProblem prob, int first, int last);
}

} // namespace Optimizer.Objects
