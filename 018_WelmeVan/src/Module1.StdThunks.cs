/*
 * Unsafe helpers over raw pointers to std-named structs. Allocation routines such as ffk, ffo and
 * frq reject a count above an element-size limit by calling edb, then return null for zero bytes,
 * memory from ecs for 4096 bytes or more, and memory from @new below that; wrappers like fdg and
 * fou dereference a count and forward to them. Capacity checks such as fcn and foo compare a
 * request against the same limits that the max-size getters return. Guard helpers release the
 * address held in their first eight bytes, iterator helpers compare and step a stored pointer, and
 * most other members return or recast their argument.
 */
using System;
using cm2;

internal partial class Module1
{
    /// <summary>
    /// Removes one level of indirection: returns the element pointer stored in the slot that _It
    /// points to.
    /// </summary>
    internal static unsafe std.ok* fbx(std.ok** _It)
    {
        return *_It;
    }

    internal static unsafe void fby(std.oj* _First, std.oj* _Last, std.ol* _Al)
    {
    }

    internal static unsafe void fbz(std.oi* _First, std.oi* _Last, std.oo* _Al)
    {
    }

    internal static unsafe void fca(std.oh* _First, std.oh* _Last, std.oq* _Al)
    {
    }

    /// <summary>
    /// Reinterprets self as std.ot* with no address adjustment, so the ot view begins at the first
    /// byte of the ou object; hwh below does exactly the same.
    /// </summary>
    internal static unsafe std.ot* fcb(std.ou* self)
    {
        return (std.ot*)self;
    }

    internal static unsafe std.ot* hwh(std.ou* self)
    {
        return (std.ot*)self;
    }

    /// <summary>
    /// Reads the first eight bytes of guard as an address; zero means the guard holds nothing, so
    /// fas runs only for a non-zero address.
    /// </summary>
    internal static unsafe void fcd(std.pa* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            fas(target);
        }
    }

    internal static unsafe std.ol* fce(std.om* self)
    {
        return (std.ol*)self;
    }

    internal static unsafe std.ol* hwi(std.om* self)
    {
        return (std.ol*)self;
    }

    /// <summary>
    /// Same pattern as fcd, but the stored address is handed to fam typed as std.of*; a zeroed
    /// guard skips the call.
    /// </summary>
    internal static unsafe void fcg(std.pc* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            fam((std.of*)target);
        }
    }

    internal static unsafe std.oo* fch(std.op* self)
    {
        return (std.oo*)self;
    }

    internal static unsafe std.oo* hwj(std.op* self)
    {
        return (std.oo*)self;
    }

    /// <summary>
    /// Calls fao with the guarded address only when that address is non-zero.
    /// </summary>
    internal static unsafe void fcj(std.pe* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            fao(target);
        }
    }

    internal static unsafe std.oq* fck(std.os* self)
    {
        return (std.oq*)self;
    }

    internal static unsafe std.oq* hwk(std.os* self)
    {
        return (std.oq*)self;
    }

    /// <summary>
    /// Calls faq with the guarded address only when that address is non-zero.
    /// </summary>
    internal static unsafe void fcm(std.pg* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            faq(target);
        }
    }

    /// <summary>
    /// Compares the requested capacity with the limit fec returns, the same constant ffo uses for
    /// 12-byte elements; a larger request calls fea first, and feb is then called with the request
    /// as given.
    /// </summary>
    internal static unsafe void fcn(std.of* self, ulong _Newcapacity)
    {
        if (_Newcapacity > fec(self))
        {
            fea();
        }
        feb(self, _Newcapacity);
    }

    internal static unsafe std.ol* fat(std.ol* self)
    {
        return self;
    }

    /// <summary>
    /// Same check against fef's limit, which matches the 16-byte element limit in ffp; fed is
    /// called when the request exceeds it, and fee is called afterwards.
    /// </summary>
    internal static unsafe void fcp(std.oe* self, ulong _Newcapacity)
    {
        if (_Newcapacity > fef(self))
        {
            fed();
        }
        fee(self, _Newcapacity);
    }

    internal static unsafe std.oo* fau(std.oo* self)
    {
        return self;
    }

    /// <summary>
    /// Same check against fei's limit, which matches the 24-byte element limit in ffq; feg is
    /// called when the request exceeds it, and feh is called afterwards.
    /// </summary>
    internal static unsafe void fcr(std.od* self, ulong _Newcapacity)
    {
        if (_Newcapacity > fei(self))
        {
            feg();
        }
        feh(self, _Newcapacity);
    }

    internal static unsafe std.oq* fav(std.oq* self)
    {
        return self;
    }

    /// <summary>
    /// Same check against feo's limit, which equals fef's; fek is called when the request exceeds
    /// it, and fem is called afterwards.
    /// </summary>
    internal static unsafe void fct(std.og* self, ulong _Newcapacity)
    {
        if (_Newcapacity > feo(self))
        {
            fek();
        }
        fem(self, _Newcapacity);
    }

    internal static unsafe std.ot* faw(std.ot* self)
    {
        return self;
    }

    /// <summary>
    /// Stores the int *_This_arg in the first four bytes of self and returns self; the tag carries
    /// no data and only selects this overload, like fqs further down.
    /// </summary>
    internal static unsafe std.ht* fcv(std.ht* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = *_This_arg;
        return self;
    }

    /// <summary>
    /// Stores the double *_This_arg in the first eight bytes of self; fcx does the same without a
    /// tag.
    /// </summary>
    internal static unsafe std.mq* fcw(std.mq* self, std._Exact_args_t tag, double* _This_arg)
    {
        *(double*)self = *_This_arg;
        return self;
    }

    internal static unsafe std.na* fcx(std.na* self, double* _Arg)
    {
        *(double*)self = *_Arg;
        return self;
    }

    /// <summary>
    /// Returns its argument unchanged; fda and fdc do the same for the oi and oh pointer slots.
    /// </summary>
    internal static unsafe std.oj** fcy(std.oj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oi** fda(std.oi** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oh** fdc(std.oh** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one int from value into _Obj; both pointers must refer to valid int storage.
    /// </summary>
    internal static unsafe void fde(int* _Obj, int* value)
    {
        *_Obj = *value;
    }

    /// <summary>
    /// Dereferences the count and forwards it to ffk, so ffk's overflow limit and its zero and
    /// large-size handling apply; a count of 0 yields null.
    /// </summary>
    internal static unsafe std.ok* fdg(std.ot* _Al, ulong* _Count)
    {
        return ffk(_Al, *_Count);
    }

    internal static unsafe std.ok* fdh(std.ok* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.ok* fdk(std.ok** _It)
    {
        return *_It;
    }

    internal static unsafe std.ok** fdl(std.ok** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void fdo(std.pk* self)
    {
    }

    internal static unsafe void fdr(std.pj* self)
    {
    }

    internal static unsafe void fdu(std.pi* self)
    {
    }

    internal static unsafe void fdx(std.ph* self)
    {
    }

    /// <summary>
    /// Constant equal to ulong.MaxValue / 12 rounded down, so count × 12 cannot wrap for any count
    /// up to it; ffg, ffo and ffr use the same number.
    /// </summary>
    internal static unsafe ulong fec(std.of* self)
    {
        return 1537228672809129301ul;
    }

    /// <summary>
    /// 2^60 − 1, which is ulong.MaxValue / 16 rounded down; the same value appears in feo, fff,
    /// ffh, ffk and ffp.
    /// </summary>
    internal static unsafe ulong fef(std.oe* self)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// ulong.MaxValue / 24 rounded down; it matches ffi, ffq and ffs, where each oh takes 24 bytes.
    /// </summary>
    internal static unsafe ulong fei(std.od* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe void fej(std.og* self, std.ok* first, std.ok* last)
    {
    }

    internal static unsafe ulong feo(std.og* self)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe std.oj* fep(std.oj* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.oj* feq(std.oj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oi* fes(std.oi* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.oi* fet(std.oi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oh* fev(std.oh* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.oh* few(std.oh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ok* fey(std.ok* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ok* ffa(std.ok* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oj* ffc(std.ol* _Al, ulong* _Count)
    {
        return ffo(_Al, *_Count);
    }

    internal static unsafe std.oi* ffd(std.oo* _Al, ulong* _Count)
    {
        return ffp(_Al, *_Count);
    }

    internal static unsafe std.oh* ffe(std.oq* _Al, ulong* _Count)
    {
        return ffq(_Al, *_Count);
    }

    internal static unsafe ulong fff(std.ot* allocator)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe ulong ffg(std.ol* allocator)
    {
        return 1537228672809129301ul;
    }

    internal static unsafe ulong ffh(std.oo* allocator)
    {
        return 1152921504606846975ul;
    }

    internal static unsafe ulong ffi(std.oq* allocator)
    {
        return 768614336404564650ul;
    }

    /// <summary>
    /// Allocates room for _Count 16-byte elements. The limit check comes before the multiply so
    /// that _Count × 16 cannot wrap: 2^60 elements would give 2^64 bytes, which wraps to 0 and
    /// would look like an empty request.
    /// </summary>
    internal static unsafe std.ok* ffk(std.ot* allocator, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            edb();
        }
        ulong bytes = _Count * 16ul;
        void* memory;
        // A zero count gives zero bytes and a null result, so callers must not dereference the
        // result for an empty request.
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.ok*)memory;
    }

    internal static unsafe std.oj* ffo(std.ol* allocator, ulong _Count)
    {
        if (_Count > 1537228672809129301ul)
        {
            edb();
        }
        ulong bytes = _Count * 12ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.oj*)memory;
    }

    /// <summary>
    /// Same scheme for 16-byte oi elements; it uses the same constant and the same split as ffk.
    /// </summary>
    internal static unsafe std.oi* ffp(std.oo* allocator, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            edb();
        }
        ulong bytes = _Count * 16ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.oi*)memory;
    }

    internal static unsafe std.oh* ffq(std.oq* allocator, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            edb();
        }
        ulong bytes = _Count * 24ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.oh*)memory;
    }

    /// <summary>
    /// Returns the byte size of _Count 12-byte elements after the same overflow check as ffo,
    /// without allocating anything; for example, 10 gives 120.
    /// </summary>
    internal static ulong ffr(ulong _Count)
    {
        if (_Count > 1537228672809129301ul)
        {
            edb();
        }
        return _Count * 12ul;
    }

    /// <summary>
    /// Byte size of _Count 24-byte elements after the ffq-style check; for example, 10 gives 240.
    /// </summary>
    internal static ulong ffs(ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            edb();
        }
        return _Count * 24ul;
    }

    /// <summary>
    /// Placement form: returns _Where unchanged and ignores size and tag, so nothing is allocated
    /// here. The overloads with aq, al and ac tags behave identically.
    /// </summary>
    internal static unsafe void* @new(ulong size, void* _Where, aa.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the same address typed as double*, so the caller reads the leading bytes of the ok
    /// object as a double.
    /// </summary>
    internal static unsafe double* fgf(std.ok* _Tuple)
    {
        return (double*)_Tuple;
    }

    /// <summary>
    /// Forwards to fhw with the operands swapped, other first and self second; fhc does the same
    /// and ignores its tag.
    /// </summary>
    internal static unsafe bool fgh(cm2.dv* self, cm2.eh* other)
    {
        return fhw(other, self);
    }

    /// <summary>
    /// Builds an oh in place by passing an exact-args tag and the three value pointers to fhx, then
    /// returns self for chaining; fhd forwards the same way.
    /// </summary>
    internal static unsafe std.oh* fgi(std.oh* self, int* first, double* second, double* third)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fhx(self, tag, first, second, third);
        return self;
    }

    /// <summary>
    /// Forwards the four uint pointers to fhe and returns self.
    /// </summary>
    internal static unsafe std.pv* fgj(std.pv* self, uint* first, uint* second, uint* third, uint* fourth)
    {
        fhe(self, first, second, third, fourth);
        return self;
    }

    /// <summary>
    /// Constructs self from the tuple _Right by way of fhg, using an unpack-tuple tag to select
    /// that path.
    /// </summary>
    internal static unsafe std.oi* fgk(std.oi* self, std.pv* _Right)
    {
        std._Unpack_tuple_t tag = default(std._Unpack_tuple_t);
        fhg(self, tag, _Right);
        return self;
    }

    /// <summary>
    /// Builds a pw in place through fib with an exact-args tag; fhh follows the same route.
    /// </summary>
    internal static unsafe std.pw* fgl(std.pw* self, uint* first, uint* second, uint* third)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fib(self, tag, first, second, third);
        return self;
    }

    /// <summary>
    /// Constructs an oj from the pw tuple _Right through fhj, using an unpack-tuple tag.
    /// </summary>
    internal static unsafe std.oj* fgm(std.oj* self, std.pw* _Right)
    {
        std._Unpack_tuple_t tag = default(std._Unpack_tuple_t);
        fhj(self, tag, _Right);
        return self;
    }

    /// <summary>
    /// Iterator inequality compares only the pointer held in the first eight bytes of each px; fhs
    /// is the matching equality test.
    /// </summary>
    internal static unsafe bool fgn(std.px* self, std.px* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Advances the stored pointer by 16 bytes, one ok element at the size ffk allocates, and
    /// returns self as a prefix increment would.
    /// </summary>
    internal static unsafe std.px* fgo(std.px* self)
    {
        *(long*)self = *(long*)self + 16L;
        return self;
    }

    /// <summary>
    /// Dereference: returns the stored pointer typed as std.ok*.
    /// </summary>
    internal static unsafe std.ok* fgp(std.px* self)
    {
        return *(std.ok**)self;
    }

    internal static unsafe bool fgq(std.py* self, std.py* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Steps the stored pointer by 4 bytes, one int, which matches the int* that fgs returns.
    /// </summary>
    internal static unsafe std.py* fgr(std.py* self)
    {
        *(long*)self = *(long*)self + 4L;
        return self;
    }

    internal static unsafe int* fgs(std.py* self)
    {
        return *(int**)self;
    }

    /// <summary>
    /// Forwards the value to fhl; fgu and fgv do the same through fhn and fhp.
    /// </summary>
    internal static unsafe void fgt(std.of* self, std.oj* _Val)
    {
        fhl(self, _Val);
    }

    internal static unsafe void fgu(std.oe* self, std.oi* _Val)
    {
        fhn(self, _Val);
    }

    internal static unsafe void fgv(std.od* self, std.oh* _Val)
    {
        fhp(self, _Val);
    }

    /// <summary>
    /// Copies the first eight bytes of self, a stored pointer, into result and returns result; fgz
    /// does the same for og into qa.
    /// </summary>
    internal static unsafe std.pz* fgx(std.mr* self, std.pz* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe std.qa* fgz(std.og* self, std.qa* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Stores pointer in the first eight bytes of self; container is accepted but not recorded, and
    /// fhb, fht and fhv follow the same pattern.
    /// </summary>
    internal static unsafe std.pz* fha(std.pz* self, int* pointer, std._Container_base0* container)
    {
        *(int**)self = pointer;
        return self;
    }

    internal static unsafe std.qa* fhb(std.qa* self, std.ok* pointer, std._Container_base0* container)
    {
        *(std.ok**)self = pointer;
        return self;
    }

    internal static unsafe bool fhc(cm2.dv* self, cm2.eh* other, cm2.oneD_tag tag)
    {
        return fhw(other, self);
    }

    internal static unsafe std.oh* fhd(std.oh* self, int* _This_arg, double* first, double* second)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fhx(self, tag, _This_arg, first, second);
        return self;
    }

    internal static unsafe std.pv* fhf(std.pv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.pw* fhh(std.pw* self, uint* _This_arg, uint* first, uint* second)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fib(self, tag, _This_arg, first, second);
        return self;
    }

    internal static unsafe std.pw* fhi(std.pw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oj* fhk(std.oj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oi* fhm(std.oi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oh* fho(std.oh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.mx* fhq(std.mx* _Val)
    {
        return _Val;
    }

    internal static unsafe std.oz* fhr(std.oz* _Val)
    {
        return _Val;
    }

    internal static unsafe bool fhs(std.px* self, std.px* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.px* fht(std.px* self, std.ok* _Parg, std._Container_base0* _Pvector)
    {
        *(std.ok**)self = _Parg;
        return self;
    }

    internal static unsafe bool fhu(std.py* self, std.py* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static unsafe std.py* fhv(std.py* self, int* _Parg, std._Container_base0* _Pvector)
    {
        *(int**)self = _Parg;
        return self;
    }

    internal static unsafe std.pv* fhz(std.pv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.pw* fic(std.pw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oj* fie(std.oj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oi* fih(std.oi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.oh* fik(std.oh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void fin(std.px* self, std.px* _Right)
    {
    }

    internal static unsafe void fio(std.py* self, std.py* _Right)
    {
    }

    /// <summary>
    /// Returns the tuple's address typed as uint*, so the caller reads its leading uint; fix does
    /// the same for pw.
    /// </summary>
    internal static unsafe uint* fit(std.pv* _Tuple)
    {
        return (uint*)_Tuple;
    }

    internal static unsafe uint* fix(std.pw* _Tuple)
    {
        return (uint*)_Tuple;
    }

    internal static unsafe std.oj* fjc(std.oj** _It)
    {
        return *_It;
    }

    internal static unsafe std.oi* fjg(std.oi** _It)
    {
        return *_It;
    }

    internal static unsafe std.oh* fjk(std.oh** _It)
    {
        return *_It;
    }

    internal static unsafe void fjo(std.of* self, std.oj* first, std.oj* last)
    {
    }

    internal static unsafe void fjr(std.oe* self, std.oi* first, std.oi* last)
    {
    }

    internal static unsafe void fju(std.od* self, std.oh* first, std.oh* last)
    {
    }

    internal static unsafe std.oj* fjy(std.oj* _Val)
    {
        return _Val;
    }

    internal static unsafe std.oi* fka(std.oi* _Val)
    {
        return _Val;
    }

    internal static unsafe std.oh* fkc(std.oh* _Val)
    {
        return _Val;
    }

    internal static unsafe void* @new(ulong size, void* _Where, aq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Hands the exception_ptr storage to __ExceptionPtrDestroy as an untyped pointer.
    /// </summary>
    internal static unsafe void fkh(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy((void*)self);
    }

    /// <summary>
    /// Copies the first eight bytes of _Right into self and returns self, as an assignment would.
    /// </summary>
    internal static unsafe std._Iterator_base12* fko(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *(long*)self = *(long*)_Right;
        return self;
    }

    /// <summary>
    /// Views rc as qy and runs fmz on it; fkt does the same for re, and fks runs fam on rd viewed
    /// as of.
    /// </summary>
    internal static unsafe void fkr(std.rc* self)
    {
        fmz((std.qy*)self);
    }

    internal static unsafe void fks(std.rd* self)
    {
        fam((std.of*)self);
    }

    internal static unsafe void fkt(std.re* self)
    {
        fmz((std.qy*)self);
    }

    internal static unsafe double* fkw(std.rf* _Tuple)
    {
        return (double*)_Tuple;
    }

    /// <summary>
    /// Builds an oj in place from three int pointers through fnc with an exact-args tag; flu does
    /// the same.
    /// </summary>
    internal static unsafe std.oj* fky(std.oj* self, int* first, int* second, int* third)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fnc(self, tag, first, second, third);
        return self;
    }

    internal static unsafe std.rf* fkz(std.rf* self, int* first, double* second, double* third, double* fourth)
    {
        flv(self, first, second, third, fourth);
        return self;
    }

    /// <summary>
    /// Builds an rg from three double pointers through fnf with an exact-args tag; flz follows the
    /// same route.
    /// </summary>
    internal static unsafe std.rg* flb(std.rg* self, double* first, double* second, double* third)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fnf(self, tag, first, second, third);
        return self;
    }

    internal static unsafe void flc(std.rh* self, std.rg* _Val)
    {
        fmb(self, _Val);
    }

    internal static unsafe void fld(std.rh* self)
    {
        fmv(self);
    }

    internal static unsafe void flf(std.ra* self, std.qz* _Val)
    {
        fme(self, _Val);
    }

    internal static unsafe void flg(std.ra* self)
    {
        fmx(self);
    }

    /// <summary>
    /// Element access: reads the base pointer from the first eight bytes of self and adds _Pos × 32
    /// bytes, the rf size that frq allocates. For _Pos 3 the result is base + 96. _Pos must lie
    /// within the stored elements, since the offset is not range-checked.
    /// </summary>
    internal static unsafe std.rf* fli(std.qy* self, ulong _Pos)
    {
        return (std.rf*)((long)(_Pos * 32ul) + *(long*)self);
    }

    internal static unsafe void flk(std.qy* self, std.rf* _Val)
    {
        fmm(self, _Val);
    }

    internal static unsafe void fll(std.qy* self)
    {
        fmz(self);
    }

    /// <summary>
    /// Passes self and other, both viewed as qy, to hwp and returns self; hwv does the same for re,
    /// and hww uses hvy for rd viewed as of.
    /// </summary>
    internal static unsafe std.rc* hwu(std.rc* self, std.rc* other)
    {
        hwp((std.qy*)self, (std.qy*)other);
        return self;
    }

    internal static unsafe std.re* hwv(std.re* self, std.re* other)
    {
        hwp((std.qy*)self, (std.qy*)other);
        return self;
    }

    internal static unsafe std.rd* hww(std.rd* self, std.rd* other)
    {
        hvy((std.of*)self, (std.of*)other);
        return self;
    }

    internal static unsafe std.oj* flu(std.oj* self, int* _This_arg, int* first, int* second)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fnc(self, tag, _This_arg, first, second);
        return self;
    }

    internal static unsafe std.of* flw(std.of* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qy* flx(std.qy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rg* flz(std.rg* self, double* _This_arg, double* first, double* second)
    {
        std._Exact_args_t tag = default(std._Exact_args_t);
        fnf(self, tag, _This_arg, first, second);
        return self;
    }

    internal static unsafe std.rg* fma(std.rg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qz* fmd(std.qz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rj* fmf(std.rj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchange: saves the current qz pointer at *_Val, stores *_New_val in its place, and returns
    /// the saved value; fmo does the same for rf.
    /// </summary>
    internal static unsafe std.qz* fmg(std.qz** _Val, void** _New_val)
    {
        std.qz* previous = *_Val;
        *_Val = (std.qz*)*_New_val;
        return previous;
    }

    internal static unsafe std.rf* fml(std.rf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rl* fmn(std.rl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* fmo(std.rf** _Val, void** _New_val)
    {
        std.rf* previous = *_Val;
        *_Val = (std.rf*)*_New_val;
        return previous;
    }

    internal static unsafe std.rj* fmt(std.rj* self, std.rj* _Al)
    {
        return self;
    }

    internal static unsafe std.rl* fmu(std.rl* self, std.rl* _Al)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets ra as rj at the same address; hwx is identical.
    /// </summary>
    internal static unsafe std.rj* fmw(std.ra* self)
    {
        return (std.rj*)self;
    }

    internal static unsafe std.rj* hwx(std.ra* self)
    {
        return (std.rj*)self;
    }

    internal static unsafe std.rl* fmy(std.qy* self)
    {
        return (std.rl*)self;
    }

    internal static unsafe std.rl* hwy(std.qy* self)
    {
        return (std.rl*)self;
    }

    internal static unsafe std.rj* fna(std.rj* self, std.rj* other)
    {
        return self;
    }

    internal static unsafe std.rl* fnb(std.rl* self, std.rl* other)
    {
        return self;
    }

    internal static unsafe std.rg* fng(std.rg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qz* fnj(std.qz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rj* fnm(std.rj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qz** fnn(std.qz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qz** fno(std.qz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.qz* fnq(std.qz** _It)
    {
        return *_It;
    }

    internal static unsafe std.rf* fnr(std.rf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rl* fnu(std.rl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf** fnv(std.rf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf** fnw(std.rf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* fny(std.rf** _It)
    {
        return *_It;
    }

    internal static unsafe void fnz(std.rg* _First, std.rg* _Last, std.rp* _Al)
    {
    }

    internal static unsafe void fob(std.rf* _First, std.rf* _Last, std.rl* _Al)
    {
    }

    internal static unsafe std.rj* fod(std.rk* self)
    {
        return (std.rj*)self;
    }

    internal static unsafe std.rj* hwz(std.rk* self)
    {
        return (std.rj*)self;
    }

    /// <summary>
    /// Guard release: when the stored address is non-zero, it is treated as an ra and passed to
    /// fmx.
    /// </summary>
    internal static unsafe void fof(std.rs* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            fmx((std.ra*)target);
        }
    }

    internal static unsafe std.rl* fog(std.rm* self)
    {
        return (std.rl*)self;
    }

    internal static unsafe std.rl* hxa(std.rm* self)
    {
        return (std.rl*)self;
    }

    /// <summary>
    /// Guard release: when the stored address is non-zero, it is treated as a qy and passed to fmz.
    /// </summary>
    internal static unsafe void foi(std.ru* guard)
    {
        ulong target = *(ulong*)guard;
        if (target != 0ul)
        {
            fmz((std.qy*)target);
        }
    }

    internal static unsafe std.rp* foj(std.rh* self)
    {
        return (std.rp*)self;
    }

    internal static unsafe std.rp* fol(std.rp* self)
    {
        return self;
    }

    /// <summary>
    /// Compares the request with fqk's limit, ulong.MaxValue / 56 rounded down and matching the
    /// 56-byte qz size in fro; fqg runs when the request is over the limit, and fqi runs
    /// afterwards.
    /// </summary>
    internal static unsafe void fom(std.ra* self, ulong _Newcapacity)
    {
        if (_Newcapacity > fqk(self))
        {
            fqg();
        }
        fqi(self, _Newcapacity);
    }

    internal static unsafe std.rj* fna(std.rj* self)
    {
        return self;
    }

    /// <summary>
    /// Compares the request with fqq's limit of 2^59 − 1, which fits 32-byte rf elements; fqm runs
    /// when the request is over the limit, and fqo runs afterwards.
    /// </summary>
    internal static unsafe void foo(std.qy* self, ulong _Newcapacity)
    {
        if (_Newcapacity > fqq(self))
        {
            fqm();
        }
        fqo(self, _Newcapacity);
    }

    internal static unsafe std.rl* fnb(std.rl* self)
    {
        return self;
    }

    /// <summary>
    /// Dereferences the count and forwards it to frm; fpa and fpi forward to fro and frq in the
    /// same way.
    /// </summary>
    internal static unsafe std.rg* fou(std.rp* _Al, ulong* _Count)
    {
        return frm(_Al, *_Count);
    }

    internal static unsafe std.rg* fov(std.rg* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.rg* foy(std.rg** _It)
    {
        return *_It;
    }

    internal static unsafe std.qz* fpa(std.rj* _Al, ulong* _Count)
    {
        return fro(_Al, *_Count);
    }

    internal static unsafe std.qz* fpb(std.qz* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.qz* fpe(std.qz** _It)
    {
        return *_It;
    }

    internal static unsafe std.qz** fpf(std.qz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* fpi(std.rl* _Al, ulong* _Count)
    {
        return frq(_Al, *_Count);
    }

    internal static unsafe std.rf* fpj(std.rf* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.rf* fpm(std.rf** _It)
    {
        return *_It;
    }

    internal static unsafe std.rf** fpn(std.rf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void fpr(std.rx* self)
    {
    }

    internal static unsafe std.rp* fpw(std.ri* self)
    {
        return (std.rp*)self;
    }

    internal static unsafe void fqa(std.rh* self, std.rg* first, std.rg* last)
    {
    }

    /// <summary>
    /// Same 24-byte limit as fei; fri returns it too.
    /// </summary>
    internal static unsafe ulong fqe(std.rh* self)
    {
        return 768614336404564650ul;
    }

    internal static unsafe void fqf(std.ra* self, std.qz* first, std.qz* last)
    {
    }

    /// <summary>
    /// ulong.MaxValue / 56 rounded down; frj and frs share this value.
    /// </summary>
    internal static unsafe ulong fqk(std.ra* self)
    {
        return 329406144173384850ul;
    }

    internal static unsafe void fql(std.qy* self, std.rf* first, std.rf* last)
    {
    }

    /// <summary>
    /// 2^59 − 1, which is ulong.MaxValue / 32 rounded down; frk and frq share this value.
    /// </summary>
    internal static unsafe ulong fqq(std.qy* self)
    {
        return 576460752303423487ul;
    }

    internal static unsafe std.ht* fqs(std.ht* self, std._Exact_args_t tag, int* _This_arg)
    {
        *(int*)self = *_This_arg;
        return self;
    }

    /// <summary>
    /// Builds an rc by passing self, viewed as qy, together with _This_arg to flm.
    /// </summary>
    internal static unsafe std.rc* fqt(std.rc* self, std._Exact_args_t tag, std.qy* _This_arg)
    {
        flm((std.qy*)self, _This_arg);
        return self;
    }

    /// <summary>
    /// Builds an rd by passing self, viewed as of, together with _Arg to eyn.
    /// </summary>
    internal static unsafe std.rd* fqu(std.rd* self, std.of* _Arg)
    {
        eyn((std.of*)self, _Arg);
        return self;
    }

    internal static unsafe std.rg* fqv(std.rg* _Val)
    {
        return _Val;
    }

    internal static unsafe std.qz* fqx(std.qz* _Val)
    {
        return _Val;
    }

    internal static unsafe std.qz* fqz(std.qz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.rf* frb(std.rf* _Val)
    {
        return _Val;
    }

    internal static unsafe std.rf* frd(std.rf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void frg(std.ry* self)
    {
    }

    internal static unsafe ulong fri(std.rp* allocator)
    {
        return 768614336404564650ul;
    }

    internal static unsafe ulong frj(std.rj* allocator)
    {
        return 329406144173384850ul;
    }

    internal static unsafe ulong frk(std.rl* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe std.rp* hxb(std.rh* self)
    {
        return (std.rp*)self;
    }

    /// <summary>
    /// Same allocation scheme for 24-byte rg elements, with the same limit and split as ffq.
    /// </summary>
    internal static unsafe std.rg* frm(std.rp* allocator, ulong _Count)
    {
        if (_Count > 768614336404564650ul)
        {
            edb();
        }
        ulong bytes = _Count * 24ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.rg*)memory;
    }

    internal static unsafe std.qz* fro(std.rj* allocator, ulong _Count)
    {
        if (_Count > 329406144173384850ul)
        {
            edb();
        }
        ulong bytes = _Count * 56ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.qz*)memory;
    }

    internal static unsafe std.rf* frq(std.rl* allocator, ulong _Count)
    {
        if (_Count > 576460752303423487ul)
        {
            edb();
        }
        ulong bytes = _Count * 32ul;
        void* memory;
        if (bytes == 0ul)
        {
            memory = null;
        }
        else if (bytes >= 4096ul)
        {
            memory = ecs(bytes);
        }
        else
        {
            memory = @new(bytes);
        }
        return (std.rf*)memory;
    }

    /// <summary>
    /// Copies from other through flm with both objects viewed as qy; fls and frr follow the same
    /// route, and flt uses eyn for rd.
    /// </summary>
    internal static unsafe std.rc* flr(std.rc* self, std.rc* other)
    {
        flm((std.qy*)self, (std.qy*)other);
        return self;
    }

    internal static unsafe std.re* fls(std.re* self, std.re* other)
    {
        flm((std.qy*)self, (std.qy*)other);
        return self;
    }

    internal static unsafe std.rd* flt(std.rd* self, std.rd* other)
    {
        eyn((std.of*)self, (std.of*)other);
        return self;
    }

    internal static unsafe std.re* frr(std.re* self, std.qy* _Arg)
    {
        flm((std.qy*)self, _Arg);
        return self;
    }

    /// <summary>
    /// Byte size of _Count 56-byte elements after the fro-style check; for example, 3 gives 168.
    /// </summary>
    internal static ulong frs(ulong _Count)
    {
        if (_Count > 329406144173384850ul)
        {
            edb();
        }
        return _Count * 56ul;
    }

    internal static unsafe std.rp* hxc(std.ri* self)
    {
        return (std.rp*)self;
    }

    internal static unsafe void* @new(ulong size, void* _Where, ac.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void frt(std.cx* self, std.cx* other)
    {
    }

    /// <summary>
    /// Views sk as td and runs fwl; fsr runs fvs on sl viewed as sr in the same way.
    /// </summary>
    internal static unsafe void fsc(std.sk* self)
    {
        fwl((std.td*)self);
    }

    internal static unsafe void fsr(std.sl* self)
    {
        fvs((std.sr*)self);
    }

    /// <summary>
    /// Runs fsp, fsq and fss on the mesh in that order; fsx below runs only the first two.
    /// </summary>
    internal static unsafe void fsw(TetraMeshCM2Un* mesh)
    {
        fsp(mesh);
        fsq(mesh);
        fss(mesh);
    }

    internal static unsafe void fsx(TetraMeshCM2Un* mesh)
    {
        fsp(mesh);
        fsq(mesh);
    }

    /// <summary>
    /// Reports whether number lies strictly inside (−tol, tol): −0.0005 with tol 0.001 gives true,
    /// while a number equal to tol gives false. A NaN number, or a tol of zero or less, yields
    /// false.
    /// </summary>
    internal static unsafe bool ftk(TetraMeshCM2Un* mesh, double number, double tol)
    {
        if (Math.Abs(number) < tol)
        {
            return true;
        }
        return false;
    }

    internal static unsafe std.qy* ftx(std.qz* _Tuple)
    {
        return (std.qy*)_Tuple;
    }

    /// <summary>
    /// Forwards the int and three double pointers to fxv and returns self.
    /// </summary>
    internal static unsafe std.rf* fub(std.rf* self, int* first, double* second, double* third, double* fourth)
    {
        fxv(self, first, second, third, fourth);
        return self;
    }

    internal static unsafe double* fuf(std.rg* _Tuple)
    {
        return (double*)_Tuple;
    }

    internal static unsafe double* fuk(std.st* _Tuple)
    {
        return (double*)_Tuple;
    }

    internal static unsafe double* fuo(std.mp* _Tuple)
    {
        return (double*)_Tuple;
    }

    /// <summary>
    /// Forwards index, point and value to fya and returns self for chaining.
    /// </summary>
    internal static unsafe std.sn* fus(std.sn* self, uint* index, MeshPoint3D* point, double* value)
    {
        fya(self, index, point, value);
        return self;
    }

    /// <summary>
    /// Reads the first eight bytes of the iterator as an sn pointer.
    /// </summary>
    internal static unsafe std.sn* fuu(std.si* _It)
    {
        return *(std.sn**)_It;
    }

    /// <summary>
    /// Returns self and leaves _Func unused.
    /// </summary>
    internal static unsafe av.__l2.sh* fuv(av.__l2.sh* self, av.__l2.sh* _Func)
    {
        return self;
    }

    internal static unsafe double* fuw(std.sn* _Tuple)
    {
        return (double*)_Tuple;
    }

    /// <summary>
    /// Compares only the stored pointers of the two su iterators; fvd does the same for sw.
    /// </summary>
    internal static unsafe bool fva(std.su* self, std.su* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Follows the pointer held in self's first eight bytes and returns the address 16 bytes past
    /// it, typed as uint*; a stored pointer p yields p + 16.
    /// </summary>
    internal static unsafe uint* fvc(std.sv* self)
    {
        return (uint*)(*(long*)self + 16L);
    }

    internal static unsafe bool fvd(std.sw* self, std.sw* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    /// <summary>
    /// Advances the stored pointer by 48 bytes per step and returns self as a prefix increment
    /// would.
    /// </summary>
    internal static unsafe std.sw* fve(std.sw* self)
    {
        *(long*)self = *(long*)self + 48L;
        return self;
    }
}
