/*
 * Low-level helpers behind the native-style containers used by the surface remesher: linked lists
 * of 32-byte nodes, arrays of 1544-byte data records, and vectors of ints, 16-byte point states,
 * 32-byte constraints, int triples and quads, and double triples. Many methods are identity
 * forwards or pointer casts that treat a container's address as its allocator or comparator,
 * because the code keeps those at offset 0 of the container. Element access reads the buffer start
 * pointer from the container's first 8 bytes and adds index times element size. Each allocation
 * helper follows the same path: reject oversize counts, return null for zero bytes, send 4096
 * bytes or more to the aligned allocator and smaller requests to plain new. The rest are value
 * utilities: signed and unsigned comparisons, a median-of-three sort step, min and max, and a
 * repeated-multiplication modular power.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using cm2.ds;
using std;
using cm2.surfremesh_t3;
using cm2.surfremesh_t3.mesher;

internal partial class Module1
{
    internal static unsafe uint* UIntIteratorAt(uint** _It, long _Off)
    {
        return (uint*)*(long*)_It;
    }

    internal static unsafe uint* UnwrapUIntIterator(uint** _Val)
    {
        return (uint*)*(long*)_Val;
    }

    /// <summary>
    /// Frees one list node by passing 32 bytes, the same per-node size AllocateNodes multiplies by;
    /// the allocator argument is not consulted.
    /// </summary>
    internal static unsafe void DeallocateListNode(lm* _Al, lh* _Ptr)
    {
        delete((void*)_Ptr, 32ul);
    }

    internal static unsafe data_type* ForwardData(data_type* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ek* ForwardEntry(ek* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ek** ForwardEntryPointer(ek** _Arg)
    {
        return _Arg;
    }

    internal static unsafe li* ForwardPair(li* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Both list types are reinterpreted as the surface-data list and share one teardown routine,
    /// so they must have the same layout at their start.
    /// </summary>
    internal static unsafe void DestroyList(lr* _This)
    {
        DestroySurfaceDataList((lu*)_This);
    }

    internal static unsafe int* ForwardInt(int* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The list's allocator lives at the list's own address, so the cast is enough and no field
    /// offset is added.
    /// </summary>
    internal static unsafe lm* GetListAllocator(lw* _This)
    {
        return (lm*)_This;
    }

    internal static unsafe li* GetPairOfVector(la* _This)
    {
        return (li*)_This;
    }

    /// <summary>
    /// Stores the pointer returned by GetInitialPointer into the vector's first 8 bytes, which
    /// every accessor here reads as the buffer start; this must run before any element access.
    /// </summary>
    internal static unsafe void InitializeVectorFirst(la* _This)
    {
        *(long*)_This = GetInitialPointer((lm*)_This);
    }

    internal static unsafe lt* GetDataAllocator(lf* _This)
    {
        return (lt*)_This;
    }

    internal static unsafe lt* IdentityDataAllocator(lt* _This)
    {
        return _This;
    }

    internal static unsafe cx* GetKeyCompare(ht* _This)
    {
        return (cx*)_This;
    }

    internal static unsafe cx* GetKeyCompare(lg* _This)
    {
        return (cx*)_This;
    }

    internal static unsafe void DestroyList(ly* _This)
    {
        DestroySurfaceDataList((lu*)_This);
    }

    /// <summary>
    /// Copies only the first 4 bytes, the single 32-bit value the comparator holds, and returns the
    /// target so assignments can be chained.
    /// </summary>
    internal static unsafe ht* AssignCompare(ht* _This, ht* _Right)
    {
        *(int*)_This = *(int*)_Right;
        return _This;
    }

    /// <summary>
    /// The exact-args tag only selects this overload; the stored 32-bit value is taken from
    /// _This_arg and written at offset 0.
    /// </summary>
    internal static unsafe lg* ConstructCompressedPair(lg* _This, _Exact_args_t __unnamed000, uint* _This_arg)
    {
        *(int*)_This = *(int*)_This_arg;
        return _This;
    }

    internal static unsafe lp* StoreInt(lp* _This, int* _Arg)
    {
        *(int*)_This = *_Arg;
        return _This;
    }

    internal static unsafe uint* GetTupleUInt(kx* _Tuple)
    {
        return (uint*)_Tuple;
    }

    internal static unsafe lp* StoreIntCopy(lp* _This, int* _Arg)
    {
        *(int*)_This = *_Arg;
        return _This;
    }

    internal static unsafe lz* StoreUIntInto(lz* _This, uint* _Arg)
    {
        *(int*)_This = *(int*)_Arg;
        return _This;
    }

    internal static unsafe lh** ForwardNodePointer(lh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* ForwardBool(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* MoveInt(int* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The allocator argument is unused; constructing an int here is a plain copy of the source
    /// value.
    /// </summary>
    internal static unsafe void ConstructInt(lm* __unnamed000, int* _Ptr, int* _Arg)
    {
        *_Ptr = *_Arg;
    }

    /// <summary>
    /// Copies the 8-byte node address, so both slots point at the same node afterwards and neither
    /// owns it exclusively.
    /// </summary>
    internal static unsafe void ConstructNodePointer(lh** _Obj, lh** _Val)
    {
        *(long*)_Obj = *(long*)_Val;
    }

    internal static unsafe lh** MoveNodePointer(lh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void VerifyUIntRange(uint** _First, uint** _Last)
    {
    }

    /// <summary>
    /// Comparing the bits as signed ints gives the same answer as an unsigned compare, because
    /// equality does not depend on sign interpretation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntEquals(kv* _This, uint* _Left, uint* _Right)
    {
        return ((*(int*)_Left == *(int*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns the previous pointer and leaves the new one in place; for example, if the slot held
    /// node A and _New_val held B, the slot ends with B and the call returns A.
    /// </summary>
    internal static unsafe lh* ExchangeNodePointer(lh** _Val, lh** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (lh*)_Result;
    }

    /// <summary>
    /// Performs the same 32-byte free as DeallocateListNode, so a node must come from the 32-byte
    /// node allocator.
    /// </summary>
    internal static unsafe void FreeListNode(lm* _Al, lh* _Ptr)
    {
        delete((void*)_Ptr, 32ul);
    }

    /// <summary>
    /// A node pointer has nothing to release, so destroying one does nothing.
    /// </summary>
    internal static unsafe void DestroyNodePointer(lh** _Obj)
    {
    }

    internal static unsafe data_type* UnfancyData(data_type* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Element construction delegates to CopyPointers, which fills the 1544-byte record at _Ptr
    /// from _Val.
    /// </summary>
    internal static unsafe void ConstructData(lt* __unnamed000, data_type* _Ptr, data_type* _Val)
    {
        CopyPointers(_Ptr, _Val);
    }

    /// <summary>
    /// Reads the count through the pointer and forwards it to AllocateData, which does the size
    /// check.
    /// </summary>
    internal static unsafe data_type* AllocateDataCount(lt* _Al, ulong* _Count)
    {
        return AllocateData(_Al, (ulong)(*(long*)_Count));
    }

    /// <summary>
    /// An iterator here is just a raw pointer stored in its first 8 bytes, so unwrapping is a
    /// single load.
    /// </summary>
    internal static unsafe data_type* UnwrapDataIterator(data_type** _It)
    {
        return (data_type*)*(long*)_It;
    }

    internal static unsafe data_type* GetDataIteratorValue(data_type** _It)
    {
        return (data_type*)*(long*)_It;
    }

    internal static unsafe ek* UnwrapEntryIterator(ek** _It)
    {
        return (ek*)*(long*)_It;
    }

    internal static unsafe lo* ForwardIntLess(lo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe _Zero_then_variadic_args_t* ForwardZeroArgs(_Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Teardown of a data record is done by DestroyPointers; the allocator argument plays no part.
    /// </summary>
    internal static unsafe void DestroyData(lt* __unnamed000, data_type* _Ptr)
    {
        DestroyPointers(_Ptr);
    }

    /// <summary>
    /// Same exchange as the lh** overload but takes the new value through an untyped pointer,
    /// returning the old node.
    /// </summary>
    internal static unsafe lh* ExchangeNodePointer(lh** _Val, void** _Val_1)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_Val_1;
        return (lh*)_Result;
    }

    /// <summary>
    /// Ints need no teardown, so destroying one does nothing.
    /// </summary>
    internal static unsafe void DestroyInt(lm* __unnamed000, int* _Ptr)
    {
    }

    internal static unsafe li* MovePair(li* _Val)
    {
        return _Val;
    }

    internal static unsafe lo* GetIntLess(la* _This)
    {
        return (lo*)_This;
    }

    /// <summary>
    /// The largest count whose size at 32 bytes per element fits in 64 bits: (2^64 - 1) / 32
    /// rounded down is 576460752303423487.
    /// </summary>
    internal static unsafe ulong MaxCount32(la* _This)
    {
        return 576460752303423487ul;
    }

    internal static unsafe int* IntAddress(int* _Val)
    {
        return _Val;
    }

    internal static unsafe lt* GetDataAllocator(ln* _This)
    {
        return (lt*)_This;
    }

    internal static unsafe void VerifyDataRange(lf* _This, data_type* aref, data_type* aref_1)
    {
    }

    /// <summary>
    /// The largest count of 1544-byte records whose byte total still fits in 64 bits:
    /// 11947373104734165 * 1544 = 18446744073709550760, and one more would pass 2^64 - 1.
    /// </summary>
    internal static unsafe ulong MaxCountData(lf* _This)
    {
        return 11947373104734165ul;
    }

    internal static unsafe void VerifyEntryRange(dy* _This, ek* aref, ek* aref_1)
    {
    }

    internal static unsafe ht* GetEntryCompare(ek* _This)
    {
        return (ht*)_This;
    }

    /// <summary>
    /// The segment's node buffer pointer is stored at its start, so this returns the first node
    /// index.
    /// </summary>
    internal static unsafe uint* GetSegmentNodes(segment_type* _This)
    {
        return (uint*)*(long*)_This;
    }

    /// <summary>
    /// Signed comparison: -1 is less than 0 here, unlike in UIntLess.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntLess(lo* _This, int* _Left, int* _Right)
    {
        return ((*_Left < *_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Always runs DestroyPointers; bit 0 of _Flags decides whether the 1544-byte block is also
    /// freed. With flags 1 the record is destroyed and released, and with flags 0 it is destroyed
    /// but its storage stays allocated. The same pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeletingDestroyData(data_type* _This, uint _Flags)
    {
        DestroyPointers(_This);
        if ((_Flags & 1u) != 0u)
        {
            delete((void*)_This, 1544ul);
        }
        return (void*)_This;
    }

    /// <summary>
    /// The key comparator holds nothing to set up, so construction just returns the address.
    /// </summary>
    internal static unsafe cx* ConstructKeyCompare(cx* _This, _Exact_args_t __unnamed000)
    {
        return _This;
    }

    /// <summary>
    /// Same layout as the lg overload: the 32-bit value from _This_arg becomes the first field.
    /// </summary>
    internal static unsafe ht* ConstructCompressedPair(ht* _This, _Exact_args_t __unnamed000, uint* _This_arg)
    {
        *(int*)_This = *(int*)_This_arg;
        return _This;
    }

    internal static unsafe lh** NodePointerAddress(lh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Compares as unsigned, so the bit pattern of -1 reads as 4294967295; UIntLess(-1, 0) is false
    /// while IntLess gives true for the same values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntLess(ks* _This, uint* _Left, uint* _Right)
    {
        return ((uint)(*(int*)_Left) < (uint)(*(int*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns whatever CopyUIntRange returns, which callers take as the end of the written
    /// destination range.
    /// </summary>
    internal static unsafe uint* CopyUInts(uint* _First, uint* _Last, uint* _Dest)
    {
        return CopyUIntRange(_First, _Last, _Dest);
    }

    /// <summary>
    /// Swaps through a temporary so neither value is lost; comparisons elsewhere treat the value as
    /// unsigned, but the swap only moves bits.
    /// </summary>
    internal static unsafe void SwapUInt(uint* _Left, uint* _Right)
    {
        uint _Temp = (uint)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Temp;
    }

    internal static unsafe data_type** ForwardDataPointer(data_type** _Arg)
    {
        return _Arg;
    }

    internal static unsafe data_type* MoveData(data_type* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ek* MoveEntry(ek* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Overwrites the target slot with the source node address; the node the target held before is
    /// not freed here.
    /// </summary>
    internal static unsafe void AssignNodePointer(lh** _Obj, lh** _Val)
    {
        *(long*)_Obj = *(long*)_Val;
    }

    internal static unsafe lo* GetIntLess(ls* _This)
    {
        return (lo*)_This;
    }

    internal static unsafe ulong MaxCount32(lm* aref)
    {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Allocates room for _Count list nodes of 32 bytes each and returns raw, unconstructed memory.
    /// </summary>
    internal static unsafe lh* AllocateNodes(lm* _This, ulong _Count)
    {
        // Rejecting counts above (2^64 - 1) / 32 keeps the multiplication below from wrapping to a
        // small byte count.
        if (_Count > 576460752303423487ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong _Bytes = _Count * 32ul;
        void* _Result;
        // A zero count yields null instead of a zero-byte block, so callers must not dereference
        // the result when _Count is 0.
        if (_Bytes == 0ul)
        {
            _Result = null;
        }
        else if (_Bytes >= 4096ul)
        {
            // Requests of 4096 bytes or more, such as 128 nodes (4096 bytes), go to the aligned
            // allocator; smaller ones use plain new.
            _Result = AllocateManuallyAligned(_Bytes);
        }
        else
        {
            _Result = @new(_Bytes);
        }
        return (lh*)_Result;
    }

    internal static unsafe lm* IdentityListAllocator(lm* _This)
    {
        return _This;
    }

    internal static unsafe lm* GetIntAllocator(la* _This)
    {
        return (lm*)_This;
    }

    internal static unsafe ulong MaxCountData(lt* aref)
    {
        return 11947373104734165ul;
    }

    internal static unsafe lt* GetDataAllocatorConst(lf* _This)
    {
        return (lt*)_This;
    }

    /// <summary>
    /// Allocates _Count uninitialized 1544-byte records with the same three-way size split as the
    /// node allocator. For example, 2 records need 3088 bytes and go through plain new, while 3
    /// records need 4632 bytes and go through the aligned path.
    /// </summary>
    internal static unsafe data_type* AllocateData(lt* _This, ulong _Count)
    {
        // This ceiling is the largest count for which _Count * 1544 fits in 64 bits.
        if (_Count > 11947373104734165ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong _Bytes = _Count * 1544ul;
        void* _Result;
        if (_Bytes == 0ul)
        {
            _Result = null;
        }
        else if (_Bytes >= 4096ul)
        {
            _Result = AllocateManuallyAligned(_Bytes);
        }
        else
        {
            _Result = @new(_Bytes);
        }
        return (data_type*)_Result;
    }

    internal static unsafe cx* GetKeyCompareConst(ht* _This)
    {
        return (cx*)_This;
    }

    internal static unsafe lp* StoreUInt(lp* _This, uint* _Arg)
    {
        *(int*)_This = *(int*)_Arg;
        return _This;
    }

    internal static unsafe uint* GetUIntIteratorValue(uint** _Val)
    {
        return (uint*)*(long*)_Val;
    }

    /// <summary>
    /// Sorts three uints in place into ascending order at _First, _Mid, _Last using unsigned
    /// comparisons written out inline. Example: 5, 3, 1 first becomes 3, 5, 1; then 1 &lt; 5 moves
    /// 5 to _Last and 1 to _Mid, and 1 &lt; 3 swaps again, giving 1, 3, 5.
    /// </summary>
    internal static unsafe void MedianOfThree(uint* _First, uint* _Mid, uint* _Last, ks _Pred)
    {
        // Step one orders _First and _Mid so the smaller of the two sits at _First.
        uint _First_val2 = (uint)(*(int*)_Mid);
        uint _Last_val2 = (uint)(*(int*)_First);
        if (_First_val2 < _Last_val2)
        {
            uint _Tmp = _First_val2;
            *(int*)_Mid = (int)_Last_val2;
            *(int*)_First = (int)_Tmp;
        }
        // Step two sinks _Last's value below _Mid if needed; only then can it also be smaller than
        // _First, which the nested check handles.
        uint _Val = (uint)(*(int*)_Last);
        if (_Val < (uint)(*(int*)_Mid))
        {
            *(int*)_Last = *(int*)_Mid;
            *(int*)_Mid = (int)_Val;
            // Reloads _First because step one may have changed it.
            uint _Last_val2_1 = (uint)(*(int*)_First);
            if (_Val < _Last_val2_1)
            {
                *(int*)_Mid = (int)_Last_val2_1;
                *(int*)_First = (int)_Val;
            }
        }
    }

    internal static unsafe uint** ForwardUIntPointer(uint** _This)
    {
        return _This;
    }

    internal static unsafe data_type* AddressOfData(data_type* _This)
    {
        return _This;
    }

    internal static unsafe void ConstructDataCopy(lt* __unnamed000, data_type* _Ptr, data_type* _Val)
    {
        CopyPointers(_Ptr, _Val);
    }

    internal static unsafe data_type* ToAddressData(data_type* _This)
    {
        return _This;
    }

    internal static unsafe void ConstructDataAt(lt* __unnamed000, data_type* _Ptr, data_type* _Val)
    {
        CopyPointers(_Ptr, _Val);
    }

    internal static unsafe lh** ForwardNodePointerArg(lh** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Guards the byte total the same way AllocateData does, so the returned size never wraps.
    /// </summary>
    internal static ulong DataByteCount(ulong _N)
    {
        if (_N > 11947373104734165ul)
        {
            ThrowBadArrayNewLength();
        }
        return _N * 1544ul;
    }

    internal static unsafe lm* GetListAllocatorConst(lw* i)
    {
        return (lm*)i;
    }

    internal static unsafe lt* GetDataAllocatorConst(ln* i)
    {
        return (lt*)i;
    }

    internal static unsafe void AdoptIterator(_Iterator_base0* _This, void* _Other_void)
    {
    }

    /// <summary>
    /// Placement delete frees nothing, since placement new did not allocate.
    /// </summary>
    internal static unsafe void delete(void* _This, void* _Flags, an.__clr_placement_new_t _Where_arg)
    {
    }

    /// <summary>
    /// Placement new returns the caller-supplied address unchanged; the size argument is not used.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where, an.__clr_placement_new_t _Where_arg)
    {
        return _Where;
    }

    internal static unsafe void SelectColumns(SphareSelector* __nothing__)
    {
    }

    internal static unsafe double* GetTupleDouble(ms* _Tuple)
    {
        return (double*)_Tuple;
    }

    /// <summary>
    /// Element access with no bounds check: the buffer start from the first 8 bytes plus 4 bytes
    /// per index, so index 3 is start + 12.
    /// </summary>
    internal static unsafe int* IntAt(mr* _This, ulong _Pos)
    {
        return (int*)(*(long*)_This + (long)(_Pos * 4ul));
    }

    internal static unsafe void AddInt(mr* _This, int* _Val)
    {
        PushBackInt(_This, _Val);
    }

    internal static unsafe void RemoveLastInt(mr* _This)
    {
        PopBackInt(_This);
    }

    /// <summary>
    /// Each tuple occupies 48 bytes, so index 2 is the buffer start + 96.
    /// </summary>
    internal static unsafe ms* TupleAt(mo* _This, ulong _Pos)
    {
        return (ms*)(*(long*)_This + (long)(_Pos * 48ul));
    }

    /// <summary>
    /// Appends by copy through PushBackPointState; AddInt and AddConstraint wrap their containers
    /// the same way.
    /// </summary>
    internal static unsafe void AddPointState(mn* _This, mp* _Arg)
    {
        PushBackPointState(_This, _Arg);
    }

    internal static unsafe void RemoveLastPointState(mn* _This)
    {
        PopBackPointState(_This);
    }

    internal static unsafe int* ForwardIntArg(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe mr* MoveIntVector(mr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// These allocators carry no state, so swapping them changes nothing.
    /// </summary>
    internal static unsafe void SwapIntAllocators(mt* _Left, mt* _Right)
    {
    }

    internal static unsafe mt* ForwardIntAllocator(mt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Swaps in the new buffer pointer and returns the old one, which the caller then owns and must
    /// release.
    /// </summary>
    internal static unsafe int* ExchangeIntPointer(int** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (int*)_Result;
    }

    internal static unsafe mv* ForwardPointStateAllocator(mv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe mp* ExchangePointStatePointer(mp** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (mp*)_Result;
    }

    internal static unsafe mt* GetIntVectorAllocator(mr* _This)
    {
        return (mt*)_This;
    }

    internal static unsafe mv* GetPointStateAllocator(mn* _This)
    {
        return (mv*)_This;
    }

    /// <summary>
    /// Allocator assignment has no state to copy and returns the target for chaining.
    /// </summary>
    [SpecialName]
    internal static unsafe mt* AssignAllocator(mt* _This, mt* _Val)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe mv* AssignAllocator(mv* _This, mv* _Val)
    {
        return _This;
    }

    /// <summary>
    /// Writes the double at offset 0 of the holder; the tag only picks this overload.
    /// </summary>
    internal static unsafe mq* ConstructDoubleHolder(mq* _This, _Exact_args_t __unnamed000, double* _This_arg)
    {
        *(double*)_This = *_This_arg;
        return _This;
    }

    internal static unsafe mt* MoveIntAllocator(mt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int** ForwardIntPointer(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe mp* ForwardPointState(mp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe mv* MovePointStateAllocator(mv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe mp** ForwardPointStatePointer(mp** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Ints need no per-element teardown, so destroying a range does nothing; the point-state
    /// overload below does the same.
    /// </summary>
    internal static unsafe void DestroyIntRange(int* _First, int* _Last, mt* _Al)
    {
    }

    internal static unsafe void DestroyPointStateRange(mp* _First, mp* _Last, mv* _Al)
    {
    }

    internal static unsafe mt* GetIntAllocatorFromBase(mu* _This)
    {
        return (mt*)_This;
    }

    internal static unsafe mv* GetPointStateAllocatorFromBase(mw* _This)
    {
        return (mv*)_This;
    }

    internal static unsafe mt* IdentityIntAllocator(mt* _This)
    {
        return _This;
    }

    internal static unsafe mv* IdentityPointStateAllocator(mv* _This)
    {
        return _This;
    }

    internal static unsafe na* StoreDouble(na* _This, double* _Arg)
    {
        *(double*)_This = *_Arg;
        return _This;
    }

    internal static unsafe void ConstructIntValue(int* _Obj, int* _Val)
    {
        *_Obj = *_Val;
    }

    /// <summary>
    /// Dereferences the count and forwards it to AllocateInts, which does the range check.
    /// </summary>
    internal static unsafe int* AllocateIntCount(mt* _Al, ulong* _Count)
    {
        return AllocateInts(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe int* UnfancyInt(int* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructIntElement(mt* __unnamed000, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe int* UnwrapIntIterator(int** _It)
    {
        return (int*)*(long*)_It;
    }

    internal static unsafe mp* AllocatePointStateCount(mv* _Al, ulong* _Count)
    {
        return AllocatePointStates(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe mp* UnfancyPointState(mp* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe mp* UnwrapPointStateIterator(mp** _It)
    {
        return (mp*)*(long*)_It;
    }

    internal static unsafe void VerifyIntRange(mr* _This, int* _Arg, int* _First)
    {
    }

    /// <summary>
    /// (2^64 - 1) / 4 rounded down: the largest int count whose byte size fits in 64 bits.
    /// </summary>
    internal static unsafe ulong MaxCountInt(mr* _This)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe void VerifyPointStateRange(mn* _This, mp* _Arg, mp* _First)
    {
    }

    /// <summary>
    /// (2^64 - 1) / 16 rounded down, matching the 16-byte stride of a point state.
    /// </summary>
    internal static unsafe ulong MaxCountPointState(mn* _This)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe int* GetIntIteratorValue(int** _Val)
    {
        return (int*)*(long*)_Val;
    }

    internal static unsafe mp* MovePointState(mp* _Val)
    {
        return _Val;
    }

    internal static unsafe mp* ForwardPointStateArg(mp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// These cleanup guards perform no action when disposed.
    /// </summary>
    internal static unsafe void DisposeIntGuard(nf* _This)
    {
    }

    internal static unsafe void DisposePointStateGuard(nd* _This)
    {
    }

    internal static unsafe ulong MaxCountInt(mt* aref)
    {
        return 4611686018427387903ul;
    }

    internal static unsafe ulong MaxCountPointState(mv* aref)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe mt* GetIntVectorAllocatorConst(mr* _This)
    {
        return (mt*)_This;
    }

    /// <summary>
    /// Allocates _Count uninitialized ints: zero gives null, 1024 or more ints (4096 bytes and up)
    /// use the aligned allocator, and fewer use plain new; for example, 10 ints need 40 bytes and
    /// go through new.
    /// </summary>
    internal static unsafe int* AllocateInts(mt* _This, ulong _Count)
    {
        if (_Count > 4611686018427387903ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong _Bytes = _Count * 4ul;
        void* _Result;
        if (_Bytes == 0ul)
        {
            _Result = null;
        }
        else if (_Bytes >= 4096ul)
        {
            _Result = AllocateManuallyAligned(_Bytes);
        }
        else
        {
            _Result = @new(_Bytes);
        }
        return (int*)_Result;
    }

    internal static unsafe mv* GetPointStateAllocatorConst(mn* _This)
    {
        return (mv*)_This;
    }

    /// <summary>
    /// The same pattern with 16-byte elements, so 256 point states (4096 bytes) is the smallest
    /// count that takes the aligned path.
    /// </summary>
    internal static unsafe mp* AllocatePointStates(mv* _This, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong _Bytes = _Count * 16ul;
        void* _Result;
        if (_Bytes == 0ul)
        {
            _Result = null;
        }
        else if (_Bytes >= 4096ul)
        {
            _Result = AllocateManuallyAligned(_Bytes);
        }
        else
        {
            _Result = @new(_Bytes);
        }
        return (mp*)_Result;
    }

    internal static unsafe int** MoveIntPointer(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe mp* AddressOfPointState(mp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the byte size for _N ints after the same overflow check AllocateInts uses.
    /// </summary>
    internal static ulong IntByteCount(ulong _N)
    {
        if (_N > 4611686018427387903ul)
        {
            ThrowBadArrayNewLength();
        }
        return _N * 4ul;
    }

    internal static unsafe mt* GetIntAllocatorFromBaseConst(mu* i)
    {
        return (mt*)i;
    }

    internal static unsafe mv* GetPointStateAllocatorFromBaseConst(mw* i)
    {
        return (mv*)i;
    }

    internal static unsafe void* @new(ulong _Size, void* _Where, ad.__clr_placement_new_t _Where_arg)
    {
        return _Where;
    }

    /// <summary>
    /// Computes encrpyted_text raised to privateKey, reduced modulo 1961, by multiplying privateKey
    /// times and reducing after each step. Example: base 2 and exponent 3 give 2, 4, then 8. The
    /// cost grows linearly with the exponent.
    /// </summary>
    internal static unsafe long ModularPower(CM2Registration* _This, int encrpyted_text, int privateKey)
    {
        int _Count;
        long _Result;
        _Result = 1L;
        _Count = privateKey;
        // An exponent of 0 skips the loop and returns 1.
        if (privateKey != 0)
        {
            long base_1 = encrpyted_text;
            do
            {
                _Count--;
                // Reducing after every multiply keeps _Result below the modulus, so the next
                // product stays small instead of growing with the exponent.
                _Result = base_1 * _Result % 1961L;
            } while (_Count != 0);
        }
        return _Result;
    }

    /// <summary>
    /// Returns the start of the int buffer, the same pointer IntAt offsets from.
    /// </summary>
    internal static unsafe int* GetIntVectorData(mr* _This)
    {
        return (int*)*(long*)_This;
    }

    /// <summary>
    /// Assigns the character through AssignChar and returns the target so calls can be chained.
    /// </summary>
    internal static unsafe cy* AssignCharacter(cy* _This, sbyte _Ch)
    {
        AssignChar(_This, _Ch);
        return _This;
    }

    internal static unsafe cy* ForwardChar(cy* _This)
    {
        return _This;
    }

    internal static unsafe int* ToAddressInt(int* _Arg)
    {
        return _Arg;
    }

    internal static ulong ForwardLength(ulong _Len)
    {
        return _Len;
    }

    internal static unsafe int* GetIntBufferData(np* _This)
    {
        return (int*)*(long*)_This;
    }

    internal static unsafe mt* CopyAllocator(mt* _This, mt* _Right)
    {
        return _This;
    }

    internal static unsafe gc* ForwardHolder(gc* _This)
    {
        return _This;
    }

    internal static unsafe int** IntPointerAddress(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* IntIteratorBase(int** _It)
    {
        return (int*)*(long*)_It;
    }

    internal static unsafe mt* AddressOfIntAllocator(mt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int** ForwardIntPointerArg(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* IntIteratorData(int** _It)
    {
        return (int*)*(long*)_It;
    }

    internal static unsafe int* IntIteratorRaw(int** _Val)
    {
        return (int*)*(long*)_Val;
    }

    /// <summary>
    /// Acts only when the pointer in the first 8 bytes is nonzero, so an empty buffer is left
    /// alone.
    /// </summary>
    internal static unsafe void ReleaseIntBuffer(nr* _This)
    {
        ulong _Old_end = (ulong)(*(long*)_This);
        if (_Old_end != 0ul)
        {
            PopBackInt(_Old_end);
        }
    }

    /// <summary>
    /// Checks the new capacity against MaxCountInt before ChangeIntArray runs, so an oversized
    /// request throws before any reallocation starts.
    /// </summary>
    internal static unsafe void ReallocateInts(mr* _This, ulong _Newcapacity)
    {
        if (_Newcapacity > MaxCountInt(_This))
        {
            ThrowVectorTooLong();
        }
        ChangeIntArray(_This, _Newcapacity);
    }

    internal static unsafe int** ToIntPointer(int** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// memmove gives the correct result even when the source and destination ranges overlap; the
    /// destination is returned.
    /// </summary>
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memmove((void*)_First1, (void*)_First2, _Count);
        return _First1;
    }

    internal static unsafe void ConstructIntCopy(mt* __unnamed000, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe void ConstructIntMove(mt* __unnamed000, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe void* @new(ulong _Size, void* _Where, au.__clr_placement_new_t _Where_arg)
    {
        return _Where;
    }

    /// <summary>
    /// Appends a copy of the constraint through PushBackConstraint.
    /// </summary>
    internal static unsafe void AddConstraint(nu* _This, sconstrain* _Val)
    {
        PushBackConstraint(_This, _Val);
    }

    internal static unsafe void RemoveLastConstraint(nu* _This)
    {
        PopBackConstraint(_This);
    }

    internal static unsafe sconstrain* ForwardConstraint(sconstrain* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destroying a range of constraints performs no per-element work.
    /// </summary>
    internal static unsafe void DestroyConstraintRange(sconstrain* _First, sconstrain* _Last, nw* _Al)
    {
    }

    internal static unsafe nw* GetConstraintAllocator(nu* _This)
    {
        return (nw*)_This;
    }

    internal static unsafe nw* IdentityConstraintAllocator(nw* _This)
    {
        return _This;
    }

    internal static unsafe sconstrain* AllocateConstraintCount(nw* _Al, ulong* _Count)
    {
        return AllocateConstraints(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe sconstrain* UnfancyConstraint(sconstrain* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe sconstrain* UnwrapConstraintIterator(sconstrain** _It)
    {
        return (sconstrain*)*(long*)_It;
    }

    internal static unsafe nw* GetConstraintAllocatorFromBase(nv* _This)
    {
        return (nw*)_This;
    }

    internal static unsafe void VerifyConstraintRange(nu* _This, sconstrain* _Arg, sconstrain* _First)
    {
    }

    /// <summary>
    /// Constraints are 32 bytes, so this shares the (2^64 - 1) / 32 ceiling with list nodes.
    /// </summary>
    internal static unsafe ulong MaxCount32(nu* _This)
    {
        return 576460752303423487ul;
    }

    internal static unsafe sconstrain* MoveConstraint(sconstrain* _Val)
    {
        return _Val;
    }

    internal static unsafe sconstrain* ForwardConstraintArg(sconstrain* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sconstrain* GetConstraintIteratorValue(sconstrain** _Val)
    {
        return (sconstrain*)*(long*)_Val;
    }

    internal static unsafe void DisposeConstraintGuard(nz* _This)
    {
    }

    internal static unsafe ulong MaxCount32(nw* aref)
    {
        return 576460752303423487ul;
    }

    internal static unsafe nw* GetConstraintAllocatorConst(nu* _This)
    {
        return (nw*)_This;
    }

    /// <summary>
    /// Allocates _Count uninitialized 32-byte constraints with the same size split as the node
    /// allocator; 128 constraints reach the 4096-byte threshold.
    /// </summary>
    internal static unsafe sconstrain* AllocateConstraints(nw* _This, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            ThrowBadArrayNewLength();
        }
        ulong _Bytes = _Count * 32ul;
        void* _Result;
        if (_Bytes == 0ul)
        {
            _Result = null;
        }
        else if (_Bytes >= 4096ul)
        {
            _Result = AllocateManuallyAligned(_Bytes);
        }
        else
        {
            _Result = @new(_Bytes);
        }
        return (sconstrain*)_Result;
    }

    internal static unsafe sconstrain** ForwardConstraintPointer(sconstrain** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sconstrain* AddressOfConstraint(sconstrain* _Arg)
    {
        return _Arg;
    }

    internal static unsafe nw* GetConstraintAllocatorFromBaseConst(nv* _This)
    {
        return (nw*)_This;
    }

    /// <summary>
    /// Unchecked access: the buffer start plus 32 bytes per index.
    /// </summary>
    internal static unsafe sconstrain* ConstraintAt(nu* _This, ulong _Pos)
    {
        return (sconstrain*)(*(long*)_This + (long)(_Pos * 32ul));
    }

    /// <summary>
    /// Returns a pointer to the larger value; on ties, and whenever a NaN makes the comparison
    /// false, _Left is returned.
    /// </summary>
    internal static unsafe double* MaxOf(double* _Left, double* _Right)
    {
        double* _Result;
        if (*_Left < *_Right)
        {
            _Result = _Right;
        }
        else
        {
            _Result = _Left;
        }
        return _Result;
    }

    /// <summary>
    /// Returns a pointer to the smaller value; on ties, and with a NaN, _Left is returned because
    /// the comparison is false.
    /// </summary>
    internal static unsafe double* MinOf(double* _Left, double* _Right)
    {
        double* _Result;
        if (*_Right < *_Left)
        {
            _Result = _Right;
        }
        else
        {
            _Result = _Left;
        }
        return _Result;
    }

    /// <summary>
    /// The smallest positive normal double; smaller positive values are subnormal.
    /// </summary>
    internal static double SmallestNormalDouble()
    {
        return 2.2250738585072014E-308;
    }

    internal static double LargestDouble()
    {
        return double.MaxValue;
    }

    /// <summary>
    /// A tuple's first element sits at offset 0, so a cast gives its address; the int quad and
    /// triple getters below work the same way.
    /// </summary>
    internal static unsafe double* GetDoubleTupleFirst(oh* _Tuple)
    {
        return (double*)_Tuple;
    }

    internal static unsafe int* GetIntQuadFirst(oi* _Tuple)
    {
        return (int*)_Tuple;
    }

    internal static unsafe int* GetIntTripleFirst(oj* _Tuple)
    {
        return (int*)_Tuple;
    }

    /// <summary>
    /// Int triples are packed at 12 bytes each, so index 2 is the buffer start + 24.
    /// </summary>
    internal static unsafe oj* IntTripleAt(of* _This, ulong _Pos)
    {
        return (oj*)(*(long*)_This + (long)(_Pos * 12ul));
    }

    /// <summary>
    /// Releases the triple storage through TidyIntTriples; the quad and double-triple destroyers
    /// use their own Tidy routines.
    /// </summary>
    internal static unsafe void DestroyIntTriples(of* _This)
    {
        TidyIntTriples(_This);
    }

    /// <summary>
    /// Int quads are 16 bytes apart.
    /// </summary>
    internal static unsafe oi* IntQuadAt(oe* _This, ulong _Pos)
    {
        return (oi*)(*(long*)_This + (long)(_Pos * 16ul));
    }

    internal static unsafe void DestroyIntQuads(oe* _This)
    {
        TidyIntQuads(_This);
    }

    /// <summary>
    /// Double triples are 24 bytes apart, three 8-byte values each.
    /// </summary>
    internal static unsafe oh* DoubleTripleAt(od* _This, ulong _Pos)
    {
        return (oh*)(*(long*)_This + (long)(_Pos * 24ul));
    }

    internal static unsafe void DestroyDoubleTriples(od* _This)
    {
        TidyDoubleTriples(_This);
    }

    /// <summary>
    /// Goes through EmplaceBackInt, unlike AddInt, which goes through PushBackInt.
    /// </summary>
    internal static unsafe void AppendInt(mr* _This, int* _Val)
    {
        EmplaceBackInt(_This, _Val);
    }

    /// <summary>
    /// Appends through EmplaceBackIndexedData; RemoveLastIndexedData below undoes the latest
    /// append.
    /// </summary>
    internal static unsafe void AddIndexedData(og* _This, ok* _Val)
    {
        EmplaceBackIndexedData(_This, _Val);
    }

    internal static unsafe void RemoveLastIndexedData(og* _This)
    {
        PopBackIndexedData(_This);
    }

    internal static unsafe double* ForwardDouble(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ol* ForwardIntTripleAllocator(ol* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Installs the new triple buffer and hands back the old one; the caller must release it.
    /// </summary>
    internal static unsafe oj* ExchangeIntTriplePointer(oj** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (oj*)_Result;
    }

    internal static unsafe oo* ForwardIntQuadAllocator(oo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe oi* ExchangeIntQuadPointer(oi** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (oi*)_Result;
    }

    internal static unsafe oq* ForwardDoubleTripleAllocator(oq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe oh* ExchangeDoubleTriplePointer(oh** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (oh*)_Result;
    }

    /// <summary>
    /// Indexed data elements get no per-element teardown here.
    /// </summary>
    internal static unsafe void DestroyIndexedDataRange(ok* _First, ok* _Last, ot* _Al)
    {
    }

    internal static unsafe ok* ForwardIndexedData(ok* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ot* ForwardIndexedDataAllocator(ot* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ok* ExchangeIndexedDataPointer(ok** _Val, void** _New_val)
    {
        long _Result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ok*)_Result;
    }

    /// <summary>
    /// Copying a stateless allocator changes nothing; each overload just returns the target.
    /// </summary>
    internal static unsafe ot* CopyAllocator(ot* _This, ot* _Other)
    {
        return _This;
    }

    internal static unsafe ol* CopyAllocator(ol* _This, ol* _Other)
    {
        return _This;
    }

    internal static unsafe oo* CopyAllocator(oo* _This, oo* _Other)
    {
        return _This;
    }

    internal static unsafe oq* CopyAllocator(oq* _This, oq* _Other)
    {
        return _This;
    }

    /// <summary>
    /// The allocator shares the container's address, so the cast is the whole lookup; the const
    /// variant is identical.
    /// </summary>
    internal static unsafe ol* GetIntTripleAllocator(of* _This)
    {
        return (ol*)_This;
    }

    internal static unsafe ol* GetIntTripleAllocatorConst(of* _This)
    {
        return (ol*)_This;
    }

    internal static unsafe oo* GetIntQuadAllocator(oe* _This)
    {
        return (oo*)_This;
    }

    internal static unsafe oo* GetIntQuadAllocatorConst(oe* _This)
    {
        return (oo*)_This;
    }

    internal static unsafe oq* GetDoubleTripleAllocator(od* _This)
    {
        return (oq*)_This;
    }

    internal static unsafe oq* GetDoubleTripleAllocatorConst(od* _This)
    {
        return (oq*)_This;
    }

    internal static unsafe ot* GetIndexedDataAllocator(og* _This)
    {
        return (ot*)_This;
    }

    internal static unsafe ot* GetIndexedDataAllocatorConst(og* _This)
    {
        return (ot*)_This;
    }

    /// <summary>
    /// Allocator assignment for the triple, quad, double-triple and indexed-data vectors copies
    /// nothing and returns the target.
    /// </summary>
    [SpecialName]
    internal static unsafe ol* AssignAllocator(ol* _This, ol* _Val)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe oo* AssignAllocator(oo* _This, oo* _Val)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe oq* AssignAllocator(oq* _This, oq* _Val)
    {
        return _This;
    }

    [SpecialName]
    internal static unsafe ot* AssignAllocator(ot* _This, ot* _Val)
    {
        return _This;
    }

    internal static unsafe ol* MoveIntTripleAllocator(ol* _This)
    {
        return _This;
    }

    internal static unsafe oj** ForwardIntTriplePointer(oj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe oj** MoveIntTriplePointer(oj** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The iterator is a raw pointer in its first 8 bytes, so one load gives the element address.
    /// </summary>
    internal static unsafe oj* UnwrapIntTripleIterator(oj** _It)
    {
        return (oj*)*(long*)_It;
    }

    internal static unsafe oo* MoveIntQuadAllocator(oo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe oi** ForwardIntQuadPointer(oi** _Arg)
    {
        return _Arg;
    }

    internal static unsafe oi** MoveIntQuadPointer(oi** _Arg)
    {
        return _Arg;
    }

    internal static unsafe oi* UnwrapIntQuadIterator(oi** _It)
    {
        return (oi*)*(long*)_It;
    }

    internal static unsafe oq* MoveDoubleTripleAllocator(oq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe oh** ForwardDoubleTriplePointer(oh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe oh** MoveDoubleTriplePointer(oh** _Arg)
    {
        return _Arg;
    }

    internal static unsafe oh* UnwrapDoubleTripleIterator(oh** _It)
    {
        return (oh*)*(long*)_It;
    }

    /// <summary>
    /// Moving indexed data or its allocator passes the same pointer through; ownership change is
    /// left to the caller.
    /// </summary>
    internal static unsafe ok* MoveIndexedData(ok* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ot* MoveIndexedDataAllocator(ot* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ok** ForwardIndexedDataPointer(ok** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ok** MoveIndexedDataPointer(ok** _Arg)
    {
        return _Arg;
    }
}
