using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;
using static SolverM.VelkaData.StructureModification;
using System.Runtime;
using SolverMc;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {

        /// <summary>
        /// Třída vztahující se k zaťažení objemových modelů
        /// </summary>
        public partial class MassLoad
        {

            /// <summary>
            /// Třída obsahující strukturu zatížení jednoho elementu
            /// </summary>
            public partial class LoadMassCompoment
            {
                public static void AddValue(int elem_id, int K1, double[] value, SortedDictionary<(int elem_id, int K1), LoadMassCompoment> load)
                {
                    if (value.Any(x => x != 0))
                    {

                        if (load.ContainsKey((elem_id, K1)))
                        {
                            for (int i = 0; i < load[(elem_id, K1)].value.Length; i++)
                            {
                                load[(elem_id, K1)].value[i] += value[i];
                                load[(elem_id, K1)].K1 = K1;
                            }
                            return;
                        }
                        load.Add((elem_id, K1), new LoadMassCompoment(elem_id, K1, value));
                    }

                }
                /// <summary>
                /// Metoda kombinující a násobící zatěžovací stavy typu Polovarčata 
                /// <para> Load_input - struktura z LC, / Load_result - struktura vytvořena k LC </para>
                /// </summary>
                /// <param name="factor">Koeficient první matice </param>
                /// <param name="input">Kombinační matice 1</param>
                /// <param name="result"></param>
                public static void CombinateMassLoad(double factor, SortedDictionary<(int elem_id, int K1), LoadMassCompoment> input, SortedDictionary<(int elem_id, int K1), LoadMassCompoment> result)
                {
                    if (input != null && input.Count > 0)
                    {
                        foreach (var item in input)
                        {
                            AddValue(item.Key.elem_id, item.Key.K1, Functions.MultiplyVector(factor, item.Value.value), result);
                        }
                    }
                }

                /// <summary>
                /// Metoda načítající data statického zatížení z LXF. Mění data v load.
                /// </summary>
                /// <param name="array"></param>
                /// <param name="n"></param>
                /// <param name="load"></param>
                public static void ReadMassLoad(byte[] array, int adress, int n, SortedDictionary<(int elem_start_id, int K1), LoadMassCompoment> load)
                {
                    int fill_adr = adress;
                    for (int k = 0; k < n; k++)
                    {
                        int elem_start_id = BitConverter.ToInt32(array, fill_adr);
                        fill_adr += 4;
                        int elem_end_id = BitConverter.ToInt32(array, fill_adr);
                        fill_adr += 4;
                        LoadMassCompoment lc = new LoadMassCompoment();
                        lc.K1 = Convert.ToInt32(unchecked((sbyte)array[fill_adr]));
                        fill_adr += 1;
                        lc.K2 = Convert.ToInt32(unchecked((sbyte)array[fill_adr]));
                        fill_adr += 1;
                        lc.K3 = Convert.ToInt32(unchecked((sbyte)array[fill_adr]));
                        fill_adr += 1;
                        lc.K4 = Convert.ToInt32(unchecked((sbyte)array[fill_adr]));
                        fill_adr += 1;
                        lc.value[0] = BitConverter.ToSingle(array, fill_adr);
                        fill_adr += 4;
                        lc.value[1] = BitConverter.ToSingle(array, fill_adr);
                        fill_adr += 4;
                        lc.value[2] = BitConverter.ToSingle(array, fill_adr);
                        fill_adr += 4;
                        for (int i = elem_start_id; i < elem_end_id + 1; i++)
                        {
                            load.Add((i, lc.K1), new LoadMassCompoment(i, lc.K1, lc.K2, lc.K3, lc.K4, lc.value));
                        }
                    }
                }

                /// <summary>
                /// Metoda vytvářející data do LXF pro zatížení 
                /// </summary>
                /// <param name="br"></param>
                /// <param name="header_array"></param>
                /// <param name="load"></param>
                public static void WriteMass(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number, SortedDictionary<(int elem_id, int K1), LoadMassCompoment> load)
                {
                    long adress = br.BaseStream.Position;
                    int number_load = 0;
                    void write(int start_elem, int end_elem, int K1, int K2, int K3, int K4, double[] value)
                    {
                        br.Write(start_elem);
                        br.Write(end_elem);
                        br.Write(checked((byte)(Math.Abs(K1))));
                        br.Write(checked((byte)(Math.Abs(K2))));
                        br.Write(checked((byte)(Math.Abs(K3))));
                        br.Write(checked((byte)(Math.Abs(K4))));
                        for (int k = 0; k < value.Length; k++)
                        {
                            br.Write((float)Math.Abs(value[k]));
                        }
                        number_load++;
                    }


                    if (load != null && load.Count > 0)
                    {

                        List<(int, int)> key_list = load.Keys.ToList();
                        int key_count = key_list.Count;

                        int start_elem = key_list[0].Item1;
                        int end_elem = 0;
                        for (int i = 1; i < key_count; i++)
                        {
                            (int, int) prev = (key_list[i - 1]);
                            (int, int) this_one = (key_list[i]);
                            bool merge = Functions.CompareTwoArrays(load[prev].value, load[this_one].value, 1e-06) && load[prev].K1 == load[this_one].K1;
                            if (!merge || this_one.Item1 - prev.Item1 > 1)
                            {
                                end_elem = key_list[i - 1].Item1;
                                write(start_elem, end_elem, load[prev].K1, load[prev].K2, load[prev].K3, load[prev].K4, load[prev].value);
                                start_elem = key_list[i].Item1;

                            }
                            else if (key_count - 1 == i && merge)
                            {
                                end_elem = key_list[i].Item1;
                                write(start_elem, end_elem, load[this_one].K1, load[this_one].K2, load[this_one].K3, load[this_one].K4, load[this_one].value);
                                start_elem = key_list[i].Item1;
                            }
                            if (key_count - 1 == i && !merge)
                            {
                                end_elem = key_list[i].Item1;
                                write(start_elem, end_elem, load[this_one].K1, load[this_one].K2, load[this_one].K3, load[this_one].K4, load[this_one].value);
                                start_elem = key_list[i].Item1;
                            }
                            else if (key_count - 1 == i && merge && this_one.Item1 - prev.Item1 > 1)
                            {
                                start_elem = key_list[i].Item1;
                                end_elem = key_list[i].Item1;
                                write(start_elem, end_elem, load[this_one].K1, load[this_one].K2, load[this_one].K3, load[this_one].K4, load[this_one].value);
                            }

                        }
                        if (key_count == 1)
                        {
                            end_elem = key_list[0].Item1;
                            write(start_elem, end_elem, load[key_list[0]].K1, load[key_list[0]].K2, load[key_list[0]].K3, load[key_list[0]].K4, load[key_list[0]].value);
                        }

                        header_array[header_pozition_adress] = checked((int)adress);
                        header_array[header_pozition_number] = (int)number_load;

                    }
                }

            }

        }

        /// <summary>
        /// Třída vztahující se k zaťažení objemových modelů
        /// </summary>
        public class SolidLoad
        {

            /// <summary>
            /// Třída obsahující strukturu zatížení jednoho elementu
            /// </summary>
            public class SolidLoadBase
            {
                public double[] values_force = new double[3];
                public double[] values_deformation = new double[3];
                public int elem_start_id { get; private set; }
                public int elem_end_id { get; private set; }


                /// <summary>
                /// Konstruktor využivající prázdné pole
                /// </summary>
                /// <param name="elem_start_id"></param>
                /// <param name="elem_end_id"></param>
                public SolidLoadBase(int elem_start_id, int elem_end_id)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                }

                public SolidLoadBase(int elem_start_id, int elem_end_id, double[] values_force, double[] values_deformation)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    this.values_force = values_force;
                    this.values_deformation = values_deformation;
                }

                /// <summary>
                /// Konstruktor využivající pole byte, v tomto případě jeden element
                /// </summary>
                /// <param name="array"></param>
                public SolidLoadBase(byte[] array)
                {
                    int iterate = 0;
                    int size = 4 * 3;
                    this.elem_start_id = BitConverter.ToInt32(array, iterate); iterate += 4;
                    this.elem_end_id = BitConverter.ToInt32(array, iterate); iterate += 4;
                    this.values_force = Functions.ConvertByteFloatToArrayDouble(array.Skip(iterate).Take(size).ToArray());
                    iterate += size;
                    this.values_deformation = Functions.ConvertByteFloatToArrayDouble(array.Skip(iterate).Take(size).ToArray());
                    iterate += size;
                }
                public static void WriteSolidLoad(BinaryWriter br, ref int[] header_array, Dictionary<int, SolidLoadBase> solid_load_uni, Dictionary<int, List<SolidLoadBase>> solid_load_var, Dictionary<int, SolidGas> solid_loads_gas)
                {
                    Dictionary<int, List<SolidLoadBase>> temp_solid_load_var = new Dictionary<int, List<SolidLoadBase>>();
                    if (solid_load_var.Count > 0)
                    {
                        temp_solid_load_var = solid_load_var;
                    }

                    if (solid_load_uni.Count > 0)
                    {
                        foreach (var keys in solid_load_uni.Keys)
                        {
                            SolidLoad.SolidLoadBase value;
                            solid_load_uni.TryGetValue(keys, out value);

                            if (temp_solid_load_var.ContainsKey(keys))
                            {
                                for (int i = 0; i < temp_solid_load_var[keys].Count; i++)
                                {
                                    temp_solid_load_var[keys][i].values_force = LXFunction.AddValues(temp_solid_load_var[keys][i].values_force, value.values_force);
                                    temp_solid_load_var[keys][i].values_deformation = LXFunction.AddValues(temp_solid_load_var[keys][i].values_deformation, value.values_deformation);
                                }
                            }
                            else
                            {
                                temp_solid_load_var.Add(keys, new List<SolidLoad.SolidLoadBase>());
                                temp_solid_load_var[keys].Add(value);
                            }
                        }

                    }
                    if (temp_solid_load_var != null && temp_solid_load_var.Count > 0)
                    {
                        bool equalFlag = true;
                        foreach (var value in temp_solid_load_var.Values)
                        {
                            for (int i = 1; i < value.Count; i++)
                            {

                                for (int j = 0; j < value[i].values_force.Length; j++)
                                {

                                    if (value[i].values_force[j] == value[i - 1].values_force[j])
                                    {
                                        equalFlag = true;
                                    }
                                    else
                                    {
                                        equalFlag = false;
                                        j = value[i].values_force.Length;
                                    }


                                }
                                if (equalFlag)
                                {
                                    for (int j = 0; j < value[i].values_deformation.Length; j++)
                                    {
                                        if (value[i].values_deformation[j] == value[i - 1].values_deformation[j])
                                        {
                                            equalFlag = true;

                                        }
                                        else
                                        {
                                            equalFlag = false;
                                            j = value[i].values_deformation.Length;
                                        }


                                    }
                                }

                                if (equalFlag)
                                {
                                    value[i - 1].elem_end_id = value[i].elem_end_id;
                                    value.RemoveAt(i);
                                    i--;
                                }
                            }
                        }
                    }
                    long adress = br.BaseStream.Position;
                    int count_of_load = 0;

                    if (temp_solid_load_var != null && temp_solid_load_var.Count > 0)
                    {
                        foreach (var value in temp_solid_load_var.Values)
                        {
                            List<SolidLoad.SolidLoadBase> sorted_value = value.OrderBy(x => x.elem_start_id).ToList();
                            for (int i = 0; i < sorted_value.Count; i++)
                            {

                                if (!sorted_value[i].values_force.Any(x => x != 0))
                                {
                                    if (!sorted_value[i].values_deformation.Any(x => x != 0))
                                    {
                                        continue;
                                    }

                                }
                                br.Write(sorted_value[i].elem_start_id);
                                br.Write(sorted_value[i].elem_end_id);
                                br.Write((float)sorted_value[i].values_force[0]);
                                br.Write((float)sorted_value[i].values_force[1]);
                                br.Write((float)sorted_value[i].values_force[2]);
                                br.Write((float)sorted_value[i].values_deformation[0]);
                                br.Write((float)sorted_value[i].values_deformation[1]);
                                br.Write((float)sorted_value[i].values_deformation[2]);
                                count_of_load++;
                            }
                        }
                    }
                    if (solid_loads_gas != null && solid_loads_gas.Count > 0)
                    {
                        foreach (var value in solid_loads_gas.OrderBy(x => x.Value.elem_start_id).ToDictionary(x => x.Key, x => x.Value).Values)
                        {
                            br.Write(value.elem_start_id);
                            br.Write(value.elem_end_id);
                            br.Write(0f);
                            br.Write(0f);
                            br.Write(0f);
                            double tlak_out = value.pressure * value.deltaT / value.gasT;
                            br.Write((float)tlak_out);
                            br.Write((float)tlak_out);
                            br.Write((float)tlak_out);
                            count_of_load++;
                        }
                    }
                    if (count_of_load > 0)
                    {
                        header_array[(int)Header.e_ix.ZX_3_TAB] = checked((int)adress);
                        header_array[(int)Header.e_ix.ZX_3_POC] = (int)count_of_load;
                    }


                }


                public static double[] SolidLoadForceValue(double value, direction? dir, int size)
                {
                    double[] change = new double[size];
                    if (dir != null)
                    {
                        switch (dir)
                        {
                            case direction.x:
                                change[0] = value;
                                break;
                            case direction.y:
                                change[1] = value;
                                break;
                            case direction.z:
                                change[2] = value;
                                break;
                            case direction.all:
                                for (int i = 0; i < 3; i++)
                                {
                                    change[i] = value;
                                }
                                break;
                        }
                    }
                    return change;
                }
                public static double[] SolidLoadMassToLoadValue(double value, direction? dir, double[] massConversion)
                {
                    double[] change = new double[3];
                    if (dir != null)
                    {
                        switch (dir)
                        {
                            case direction.x:
                                change[0] = value * massConversion[0];
                                break;
                            case direction.y:
                                change[1] = value * massConversion[1];
                                break;
                            case direction.z:
                                change[2] = value * massConversion[2];
                                break;
                            case direction.all:
                                change[0] = value * massConversion[0];
                                change[1] = value * massConversion[1];
                                change[2] = value * massConversion[2];
                                break;
                        }
                    }
                    return change;
                }
                public static double[] GetCenterOfGravityOnSolid(int elem_id, VelkaData.Mesh mesh)
                {
                    List<double> x = new List<double>(8);
                    List<double> y = new List<double>(8);
                    List<double> z = new List<double>(8);


                    for (int i = 0; i < 8; i++)
                    {
                        int memberNodeIndex = mesh.elem3d.solid[elem_id - 1, i] - 1;
                      
                        if (memberNodeIndex == -1)
                        {
                            i = 8; //strmý nájezd
                        }
                        else
                        {
                            x.Add(mesh.xyz.node[memberNodeIndex, (int)xyz.x]);
                            y.Add(mesh.xyz.node[memberNodeIndex, (int)xyz.y]);
                            z.Add(mesh.xyz.node[memberNodeIndex, (int)xyz.z]);
                        }
                    }

                    return new double[3] { x.Sum() / x.Count(), y.Sum() / y.Count(), z.Sum() / z.Count() };
                }

                public static bool TryGetObjematezisteTelesa(int elem_id, VelkaData.Mesh mesh, out double[] Tez, out double Objem, bool useOrigMesh = true)
                {
                    bool result = true;

                    Objem = 0;
                    Tez = new double[3] { 0, 0, 0 };
                    double[,] sour = new double[4, 3];
                    double[,] part_tez = new double[6, 3];
                    double[] tezTelesa = new double[3] { 0, 0, 0 };
                    double[] be = new double[6];
                    
                    //Množina uzlů tělesa
                    List<double> x = new List<double>();
                    List<double> y = new List<double>();
                    List<double> z = new List<double>();
                    List<int> nodes = mesh.GetElement3dNodes(elem_id); 
                    for (int i = nodes.Count, j = 0; j < i; j++)
                    {
                        if (nodes[j] == 0) //strmý nájezd
                            j = 8;
                        else
                        {
                            double[] koor = mesh.GetNodeCoordinate(nodes[j], useOrigMesh);
                            x.Add(koor[(int)VelkaData.xyz.x]);
                            y.Add(koor[(int)VelkaData.xyz.y]);
                            z.Add(koor[(int)VelkaData.xyz.z]);
                        }
                    }

                    //H8 se rozdělí na čtyřstěny viz níže
                    List<int[]> eight = new List<int[]>();
                    switch (x.Count)
                    {
                        case 4:
                            eight.Add(new int[4] { 0, 1, 2, 3 });
                            break;
                        case 5: //Piramida
                            eight.Add(new int[4] { 0, 1, 2, 4 });
                            eight.Add(new int[4] { 0, 2, 3, 4 });
                            break;
                        case 6: //He Kost
                            eight.Add(new int[4] { 0, 1, 2, 3 });
                            eight.Add(new int[4] { 1, 2, 3, 4 });
                            eight.Add(new int[4] { 2, 3, 4, 5 });
                            break;
                        case 8:
                            eight.Add(new int[4] { 0, 1, 2, 5 });
                            eight.Add(new int[4] { 0, 2, 5, 6 });
                            eight.Add(new int[4] { 0, 4, 5, 6 });
                            eight.Add(new int[4] { 0, 2, 3, 4 });
                            eight.Add(new int[4] { 2, 3, 4, 6 });
                            eight.Add(new int[4] { 3, 4, 6, 7 });
                            break;
                      
                    }
                    for (int i = 0; i < eight.Count; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            sour[j, 0] = x[eight[i][j]];
                            sour[j, 1] = y[eight[i][j]];
                            sour[j, 2] = z[eight[i][j]];
                        }
                        be[i] = ObjemCtyrStenu(sour);
                        for (int j = 0; j < 3; j++)
                        {
                            part_tez[i, j] = TezisteCtyrStenu(sour)[j];
                        }
                    }
                    Objem = be.Sum();
                    for (int j = 0; j < 3; j++)
                    {
                        for (int i = 0; i < eight.Count; i++)
                        {
                            tezTelesa[j] += part_tez[i, j] * be[i];
                        }
                        Tez[j] = tezTelesa[j] / Objem;
                    }
                    return result;
                }
                public static double ObjemCtyrStenu(double[,] Sour) //počítáno determinantem
                {
                    double[,] det = new double[3, 3];
                    for (int i = 1; i < 4; i++)
                    {
                        for (int e = 0; e < 3; e++)
                        {
                            det[i - 1, e] = Sour[i, e] - Sour[0, e];
                        }
                    }
                    return Math.Abs(Deter3x3(det) / 6); //determinatem je uložen šestinásobeny obsah
                }
                public static double[] TezisteCtyrStenu(double[,] Sour) // aritmetický průměr.
                {
                    double[] Te = new double[3];
                    for (int i = 0; i < 3; i++)
                    {
                        Te[i] = (Sour[0, i] + Sour[1, i] + Sour[2, i] + Sour[3, i]) / 4;
                    }
                    return Te;
                }
                public static double Deter3x3(double[,] det) //sarrusovo pravidlo
                {
                    return det[0, 0] * det[1, 1] * det[2, 2] + det[0, 1] * det[1, 2] * det[2, 0] + det[0, 2] * det[1, 0] * det[2, 1] - det[0, 0] * det[1, 2] * det[2, 1] - det[0, 1] * det[1, 0] * det[2, 2] - det[0, 2] * det[1, 1] * det[2, 0];
                }


                


                public static void FillSolidLoadVar(VelkaData.Materials materials, double[] values_x, double[] values_y, double[] values_z, double lc_factor, int[] nodes, direction? lin_dir, LoadType loadType, SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> load_s, VelkaData.Mesh mesh, List<VelkaData.Solid> solid, ElementsSpecialChar ESC)
                {
                    double distanceLoadNodes = 1;
                    double[] k = new double[3];
                    if (lin_dir != null)
                    {

                        if (lin_dir != null)
                        {
                            switch (lin_dir)
                            {
                                case direction.x:
                                    distanceLoadNodes = mesh.xyz.node[nodes[1] - 1, (int)xyz.x] - mesh.xyz.node[nodes[0] - 1, (int)xyz.x];
                                    break;
                                case direction.y:
                                    distanceLoadNodes = mesh.xyz.node[nodes[1] - 1, (int)xyz.y] - mesh.xyz.node[nodes[0] - 1, (int)xyz.y];
                                    break;
                                case direction.z:
                                    distanceLoadNodes = mesh.xyz.node[nodes[1] - 1, (int)xyz.z] - mesh.xyz.node[nodes[0] - 1, (int)xyz.z];
                                    break;
                            }
                        }
                        if (distanceLoadNodes == 0)
                        {
                            throw new Exception("Wrong data. Variable Solid load, distance nodes = 0!");
                        }
                        k[0] = (values_x[1] - values_x[0]) / distanceLoadNodes;
                        k[1] = (values_y[1] - values_y[0]) / distanceLoadNodes;
                        k[2] = (values_z[1] - values_z[0]) / distanceLoadNodes;
                    }
                    for (int i = 0; i < solid.Count; i++)
                    {
                        VelkaData.Mesh.Mto.Macro3d mat3d;
                        mesh.mto.macro3d.TryGetValue(solid[i].id, out mat3d);
                        double[] force = new double[3];
                        double[] deformation = new double[3];
                        for (int j = 0; j < (mat3d.lastElem - mat3d.firstElem + 1); ++j)
                        {
                            int elem_id = (mat3d.firstElem + j);
                            double differenceOfElemWithLoadLin = 1;

                            double[] center_of_solid = GetCenterOfGravityOnSolid(j + mat3d.firstElem, mesh);

                            //  Funkce zatížení na objemovém modelu
                            //Funkce závářená na x,y,z. kde x,y,z je vzdálenost od uzlu i k uzlu j.

                            if (lin_dir != null)
                            {

                                if (lin_dir != null)
                                {
                                    switch (lin_dir)
                                    {
                                        case direction.x:
                                            differenceOfElemWithLoadLin = center_of_solid[(int)xyz.x] - mesh.xyz.node[nodes[0] - 1, (int)xyz.x];
                                            break;
                                        case direction.y:
                                            differenceOfElemWithLoadLin = center_of_solid[(int)xyz.y] - mesh.xyz.node[nodes[0] - 1, (int)xyz.y];
                                            break;
                                        case direction.z:
                                            differenceOfElemWithLoadLin = center_of_solid[(int)xyz.z] - mesh.xyz.node[nodes[0] - 1, (int)xyz.z];
                                            break;
                                    }
                                }
                            }
                            switch (loadType) //zatížení na objemovém tělese teploty rovnou do load_s
                            {
                                case LoadType.Force:

                                   
                                    force[0] = values_x[0] + k[0] * differenceOfElemWithLoadLin;
                                    force[1] = values_y[0] + k[1] * differenceOfElemWithLoadLin;
                                    force[2] = values_z[0] + k[2] * differenceOfElemWithLoadLin;
                                    break;
                                case LoadType.Deformation:

                                    deformation[0] = values_x[0] + k[0] * differenceOfElemWithLoadLin;
                                    deformation[1] = values_y[0] + k[1] * differenceOfElemWithLoadLin;
                                    deformation[2] = values_z[0] + k[2] * differenceOfElemWithLoadLin;
                                    break;
                                case LoadType.Temperature:

                                    if (solid[i] is VelkaData.Solid_gas gas)
                                    {
                                        double p_out = gas.parameters.presurre * lc_factor / gas.parameters.temperature;
                                        deformation[0] = (values_x[0] + k[0] * differenceOfElemWithLoadLin) * p_out;
                                        deformation[1] = (values_y[0] + k[1] * differenceOfElemWithLoadLin) * p_out;
                                        deformation[2] = (values_z[0] + k[2] * differenceOfElemWithLoadLin) * p_out;
                                    }
                                    else
                                    {
                                        double[] wireExpansionCoefficientTen; //teplotní roztažnost

                                        SurfaceModification shrinkage;
                                        VelkaData.Material.TryGetMaterialParametres(solid[i].physical_properties.GetMaterial(materials), elem_id, ref ESC, ESC.solid_temperature_water, out _, out _, out _, out wireExpansionCoefficientTen, out _, out shrinkage);
                                        deformation[0] = (values_x[0] + k[0] * differenceOfElemWithLoadLin) * wireExpansionCoefficientTen[0];
                                        deformation[1] = (values_y[0] + k[1] * differenceOfElemWithLoadLin) * wireExpansionCoefficientTen[1];
                                        deformation[2] = (values_z[0] + k[2] * differenceOfElemWithLoadLin) * wireExpansionCoefficientTen[2];

                                    }
                                    break;
                            }
                            //Příprava na LXF zápis
                            SurfaceLoad.SurfaceLoadBase.AddLoad(elem_id, new[] { 3, 3 }, force, deformation, load_s);
                        }
                    }

                }
                public static void FillSolidLoadUniform(double[] values, double lc_factor, VelkaData.Rotation rotation, LoadType loadType, SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> load_s, VelkaData.Mesh mesh, List<VelkaData.Solid> solid, HashSet<int> onlyOnSolids = null)
                {
                    for (int i = 0; i < solid.Count; ++i)
                    {
                        if (onlyOnSolids == null || onlyOnSolids.Contains(solid[i].id))
                        {
                            VelkaData.Mesh.Mto.Macro3d mat3d;
                            mesh.mto.macro3d.TryGetValue(solid[i].id, out mat3d); //zjisteni cisel elementu
                            int get_dimension = values.Length; //pocet indexu pole
                            if (rotation != null)
                            {
                                double[] rotationMatrix = rotation.AssignRotationMatrixArray(false);
                                values = Functions.MatrixXVector(rotationMatrix, values);
                            }
                            double[] force = new double[3];
                            double[] deformation = new double[3];
                            switch (loadType)
                            {
                                case LoadType.Force:
                                    for (int j = 0; j < get_dimension; j++)
                                    {
                                        force[j] = values[j] * lc_factor;
                                    }
                                    break;
                                case LoadType.Deformation:
                                    for (int j = 0; j < get_dimension; j++)
                                    {
                                        deformation[j] = values[j] * lc_factor;
                                    }
                                    break;
                                case LoadType.Temperature:
                                    break;
                                case LoadType.OwnLoad:
                                    break;
                                default:
                                    break;
                            }
                            for (int j = mat3d.firstElem; j < mat3d.lastElem + 1; j++)
                            {
                                SurfaceLoad.SurfaceLoadBase.AddLoad(j, new[] { 3, 3 }, force, deformation, load_s);
                            }
                        }
                    }
                }



            }


            public class SolidGas
            {
                public int elem_start_id { get; private set; }
                public int elem_end_id { get; private set; }
                public double pressure { get; private set; }
                public double gasT { get; private set; }
                public double deltaT { get; set; }


                public SolidGas(int elem_start_id, int elem_end_id, double pressure, double gasT, double deltaT)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    this.pressure = pressure;
                    this.gasT = gasT;
                    this.deltaT = deltaT;
                }
            }
        }

        public partial class SurfaceLoad
        {
            /// <summary>
            /// Metoda kombinující a násobící zatěžovací stavy typu Polovarčata 
            /// <para> Load_input - struktura z LC, / Load_result - struktura vytvořena k LC </para>
            /// </summary>
            /// <param name="factor">Koeficient první matice </param>
            /// <param name="input">Kombinační matice 1</param>
            /// <param name="result"></param>
            public static void CombinateLoad(double factor, SortedDictionary<int, SurfaceLoadBase> input, SortedDictionary<int, SurfaceLoadBase> result)
            {
                if (input != null && input.Count > 0)
                {
                    foreach (var item in input)
                    {
                        if (result.ContainsKey(item.Key))
                        {
                            for (int i = 0; i < item.Value.values_force.Length; i++)
                            {
                                result[item.Key].values_force[i] += factor * item.Value.values_force[i];
                            }
                            for (int i = 0; i < item.Value.values_deformation.Length; i++)
                            {
                                result[item.Key].values_deformation[i] += factor * item.Value.values_deformation[i];
                            }

                        }
                        else
                        {
                            result.Add(item.Key, new SurfaceLoadBase(item.Key, item.Key, LXFunction.ValueMultiplicationVector(factor, item.Value.values_force), LXFunction.ValueMultiplicationVector(factor, item.Value.values_deformation)));
                        }
                    }
                }
            }
            public static void CombinateNonlinearLoad(double factor, SortedDictionary<int, SurfaceLoadBase> input, SortedDictionary<int, SurfaceLoadBase> result)
            {
                if (input != null && input.Count > 0)
                {
                    foreach (var item in input)
                    {
                        if (result.ContainsKey(item.Key))
                        {
                            result[item.Key].values_force[0] = factor * item.Value.values_force[0];
                        }
                        else
                        {
                            double[] temp_value = new double[2];
                            temp_value[0] = factor * item.Value.values_force[0];
                            temp_value[1] = item.Value.values_force[1];
                            result.Add(item.Key, new SurfaceLoadBase(item.Key, item.Key, item.Value.values_info, temp_value, item.Value.values_reserve));
                        }
                    }
                }
            }
            /// <summary>
            /// Metoda načítající data statického zatížení z LXF. Mění data v load.
            /// </summary>
            /// <param name="array"></param>
            /// <param name="n"></param>
            /// <param name="load"></param>
            public static void ReadSurfaceLoad(byte[] array, int[] size_array, int adress, int n, SortedDictionary<int, SurfaceLoadBase> load)
            {

                int size = 8 + 4 * size_array[0] + 4 * size_array[1];
                for (int i = 0; i < n; i++)
                {
                    var temp = new SurfaceLoadBase(array, adress + i * size, size_array[0], size_array[1]);
                    for (int j = temp.elem_start_id; j < temp.elem_end_id + 1; j++)
                    {
                        load.Add(j, temp);
                    }
                }
            }
            public static void ReadSurfaceNonlinearLoad(byte[] array, int[] size_array, int adress, int n, SortedDictionary<int, SurfaceLoadBase> load)
            {
                int size = 8 + 2 * size_array[0] + 4 * size_array[1] + size_array[2];
                for (int i = 0; i < n; i++)
                {
                    var temp = new SurfaceLoadBase(array, adress + i * size, size_array[0], size_array[1], size_array[2]);
                    for (int j = temp.elem_start_id; j < temp.elem_end_id + 1; j++)
                    {
                        load.Add(j, temp);
                    }
                }

            }
        }



    }
}
