using SelvaRo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxleNia;

namespace IxleNia_Version1 {
    public class MVModel {
        //
        // 
        // general data container for a function plot data model
        //
        //

        const int Const_MaxDigitsOfConformity = 2; // 99
        const int Const_MaxNrOfConformity = 99;
        const int Const_MaxDuplicatesToShow = 5; // limits duplicate names to show in msg box
        const int Const_MaxCheckedNameListLength = 5; // if not longer than 5, the full names will appear, otherwise it will be omitted

        // file format ID's
        private enum MVFileFid {
            MVCOORDSYS = 1,
            MVFCTDEF = 2,
            MVCONSTDEF = 3,
            MVDATASETDEF = 4,
            MVMAPDEF = 5,
            MVSETTINGS = 6,
            MVCOORDSYS_TEMPLATE = 7,
            MVCOMMENT = 8,
            MVEND = 999,
        };

        // start point
        public const int nrOfCoordSyses = 4; // Cartesian, Polar, Spherical, Cylind

        public MVCoordSys cs; // one chosen coordinate system
        public List<MVCoordSys> csList;


        public List<MVConstDefinition> mvConstList;
        public List<MVFctDefinition> mvFctList;
        public List<MVDatasetDefinition> mvDatasetList;
        public List<MVMapDefinition> mvMapList;

        public MVSettings mvSettings;

        public MVComment mvComment;

        /// <summary>
        /// default constructor
        /// </summary>
        public MVModel() {
            //
            // coordinate systems, dynamic
            //
            csList = new List<MVCoordSys>();
            for (int i = 0; i < nrOfCoordSyses; i++) {   // there are 4 types of coordsys
                csList.Add(new MVCoordSys((MVCoordSys.mvCSType)(i + 1)));  // type starts with 1
            }
            cs = csList.Find(x => x.csType == MVCoordSys.mvCSType.ABSOLUTE_VALUE);
            mvFctList = new List<MVFctDefinition>();
            mvConstList = new List<MVConstDefinition>();
            mvDatasetList = new List<MVDatasetDefinition>();
            mvMapList = new List<MVMapDefinition>();

            mvSettings = new MVSettings();
            mvComment = new MVComment();
        } // default constructor

        /// <summary>
        /// general clear
        /// </summary>
        public void Clear() {
            //
            // coordinate systems, dynamic
            //
            csList = new List<MVCoordSys>();
            for (int i = 0; i < nrOfCoordSyses; i++) {   // there are 4 types of coordsys
                csList.Add(new MVCoordSys((MVCoordSys.mvCSType)(i + 1)));  // type starts with 1
            }
            cs = csList.Find(x => x.csType == MVCoordSys.mvCSType.ABSOLUTE_VALUE);
            mvFctList.Clear();
            mvConstList.Clear();
            mvDatasetList.Clear();
            mvMapList.Clear();
            mvSettings = new MVSettings();
            mvComment.Clear();
        } // clear

        /// <summary>
        /// check all lists for duplicates, if found, renane usiung clear desinative numbers to be able to load a file
        /// </summary>
        private void checkListsNameConformity() {
            int maxNameLength = 32;
            string noName = "NoName";
            foreach (MVFctDefinition fctDef in mvFctList) {
                string preparedName = IxleNia.MVExpression.getPreparedPlotNameString(fctDef.name);
                if (preparedName.Length != fctDef.name.Length || preparedName.Length == 0) {
                    // string did not pass test!
                    if (preparedName.Length > maxNameLength) {
                        preparedName = preparedName.Substring(0, maxNameLength);
                    } else if (preparedName.Length == 0)
                        preparedName = noName + "Fct";
                    // now test for duplicates
                    string newName = preparedName; // first try
                    bool nameIsFree = true;
                    int nr = 0;
                    nameIsFree = mvFctList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    while (!nameIsFree && nr < Const_MaxNrOfConformity) {
                        newName = preparedName + "_F" + (++nr).ToString("D" + Const_MaxDigitsOfConformity);
                        nameIsFree = mvFctList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    }
                    if (nameIsFree) { // test of there at least 1 free name
                                      // found a free name:
                        fctDef.name = newName;
                    } // if (nameIsFree) { // test of there at least 1 free name
                } // if (preparedName.Length != fctDef.name.Length || preparedName.Length == 0) {
            } // foreach (MVFctDefinition fctDef in mvFctList) {

            foreach (MVDatasetDefinition dataDef in mvDatasetList) {
                string preparedName = IxleNia.MVExpression.getPreparedPlotNameString(dataDef.name);
                if (preparedName.Length != dataDef.name.Length || preparedName.Length == 0) {
                    // string did not pass test!
                    if (preparedName.Length > maxNameLength) {
                        preparedName = preparedName.Substring(0, maxNameLength);
                    } else if (preparedName.Length == 0)
                        preparedName = noName + "Ds";
                    // now test for duplicates
                    string newName = preparedName; // first try
                    bool nameIsFree = true;
                    int nr = 0;
                    nameIsFree = mvDatasetList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    while (!nameIsFree && nr < Const_MaxNrOfConformity) {
                        newName = preparedName + "_D" + (++nr).ToString("D" + Const_MaxDigitsOfConformity);
                        nameIsFree = mvDatasetList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    }
                    if (nameIsFree) { // test of there at least 1 free name
                                      // found a free name:
                        dataDef.name = newName;
                    } // if (nameIsFree) { // test of there at least 1 free name
                } // if (preparedName.Length != dataDef.name.Length || preparedName.Length == 0) {
            } // foreach ( MVDatasetDefinision dataDef in mvDatasetList) {

            foreach (MVMapDefinition mapDef in mvMapList) {
                string preparedName = IxleNia.MVExpression.getPreparedPlotNameString(mapDef.name);
                if (preparedName.Length != mapDef.name.Length || preparedName.Length == 0) {
                    // string did not pass test!
                    if (preparedName.Length > maxNameLength) {
                        preparedName = preparedName.Substring(0, maxNameLength);
                    } else if (preparedName.Length == 0)
                        preparedName = noName + "Map";
                    // now test for duplicates
                    string newName = preparedName; // first try
                    bool nameIsFree = true;
                    int nr = 0;
                    nameIsFree = mvMapList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    while (!nameIsFree && nr < Const_MaxNrOfConformity) {
                        newName = preparedName + "_M" + (++nr).ToString("D" + Const_MaxDigitsOfConformity);
                        nameIsFree = mvMapList.Find(x => string.Compare(x.name, newName) == 0) == null;
                    }
                    if (nameIsFree) { // test of there at least 1 free name
                                      // found a free name:
                        mapDef.name = newName;
                    } // if (nameIsFree) { // test of there at least 1 free name
                } // if (preparedName.Length != mapDef.name.Length || preparedName.Length == 0) {
            } // foreach (MVMapDefinition mapDef in mvMapList) {
        } // checkListsNameConformity ()

        /// <summary>
        /// read contents from a file
        /// </summary>
        /// <param name="binReader"></param>
        /// <returns>success</returns>
        public bool readFromFile(BinaryReader binReader) {

            MVFileFid newId;
            bool result = true;
            bool endIsFound = false;

            while (!endIsFound && result) {
                newId = (MVFileFid)binReader.ReadInt32();  // get next element ID, turn int to enum
                switch (newId) {
                    case MVFileFid.MVCOORDSYS: {
                            // read for instance function definitions
                            result = cs.readFromFile(binReader);
                            if (result) {
                                MVCoordSys remCs = csList.Find(x => x.csType == cs.csType);
                                if (remCs == null) {
                                    csList.Add(cs);
                                } else if (!Object.Equals(cs, remCs)) {
                                    cs.copyTo(remCs);  // probably an old template
                                    cs = remCs;
                                }
                            } //if ( result) {
                            break;
                        }
                    case MVFileFid.MVCOORDSYS_TEMPLATE: {
                            // read V4.9 for instance function definitions
                            MVCoordSys file_cs = new MVCoordSys();
                            result = file_cs.readFromFile(binReader);
                            if (result) {
                                MVCoordSys remCs = csList.Find(x => x.csType == file_cs.csType);
                                if (remCs == null) {
                                    csList.Add(file_cs);
                                } else {
                                    file_cs.copyTo(remCs);  // remCs points to a csList element. We do this for compatibility with maxima_animate template files prior to V4.9!
                                }
                            } //if ( result) {
                            break;
                        }
                    case MVFileFid.MVFCTDEF: {
                            // read for instance function definitions
                            MVFctDefinition fctDef = new MVFctDefinition();
                            result = fctDef.readFromFile(binReader);
                            if (result) {
                                if (mvFctList.Contains(fctDef)) mvFctList.Remove(fctDef);
                                mvFctList.Add(fctDef);
                            }
                            break;
                        }
                    case MVFileFid.MVCONSTDEF: {
                            // read for instance definitions of invariants
                            MVConstDefinition constDef = new MVConstDefinition();
                            result = constDef.readFromFile(binReader);
                            if (result) {
                                if (mvConstList.Contains(constDef)) mvConstList.Remove(constDef);
                                mvConstList.Add(constDef);
                            }
                            break;
                        }
                    case MVFileFid.MVDATASETDEF: {
                            // read for instance definitions of invariants
                            MVDatasetDefinition datasetDef = new MVDatasetDefinition();
                            result = datasetDef.readFromFile(binReader);
                            if (result) {
                                if (mvDatasetList.Contains(datasetDef)) mvDatasetList.Remove(datasetDef);
                                mvDatasetList.Add(datasetDef);
                            }
                            break;
                        }
                    case MVFileFid.MVMAPDEF: {
                            // read for instance definitions of invariants
                            MVMapDefinition mapDef = new MVMapDefinition();
                            result = mapDef.readFromFile(binReader);
                            if (result) {
                                if (mvMapList.Contains(mapDef)) mvMapList.Remove(mapDef);
                                mvMapList.Add(mapDef);
                            }
                            break;
                        }
                    case MVFileFid.MVSETTINGS: {
                            result = mvSettings.readFromFile(binReader);
                            break;
                        }

                    case MVFileFid.MVCOMMENT: {
                            mvComment = new MVComment();
                            result = mvComment.readFromFile(binReader);
                            break;
                        }
                    case MVFileFid.MVEND: {
                            endIsFound = true;
                            break;
                        }
                    default:
                        return false;

                } // switch
            } // while

            if (result) {
                checkListsNameConformity();
            }
            return result;
        } // readFromFile

        /// <summary>
        /// write contents to a file
        /// </summary>
        /// <param name="binWriter"></param>
        public void writeToFile(BinaryWriter binWriter) {
            // write everything to binary file
            // file structure:  SECTION_FLAG,  int value
            binWriter.Write((int)MVFileFid.MVCOORDSYS);  // activated coordinate system
            cs.writeToFile(binWriter);

            foreach (MVCoordSys itr in csList) {   // all coordianta systems
                binWriter.Write((int)MVFileFid.MVCOORDSYS_TEMPLATE);
                itr.writeToFile(binWriter);
            }

            foreach (MVFctDefinition itr in mvFctList) {  // all function
                binWriter.Write((int)MVFileFid.MVFCTDEF);
                itr.writeToFile(binWriter);
            }

            foreach (MVConstDefinition itr in mvConstList) {  // all constants
                binWriter.Write((int)MVFileFid.MVCONSTDEF);
                itr.writeToFile(binWriter);
            }

            foreach (MVDatasetDefinition itr in mvDatasetList) {  // all datasets
                binWriter.Write((int)MVFileFid.MVDATASETDEF);
                itr.writeToFile(binWriter);
            }

            foreach (MVMapDefinition itr in mvMapList) {  // all maps
                binWriter.Write((int)MVFileFid.MVMAPDEF);
                itr.writeToFile(binWriter);
            }

            binWriter.Write((int)MVFileFid.MVSETTINGS);
            mvSettings.writeToFile(binWriter);

            binWriter.Write((int)MVFileFid.MVCOMMENT);
            mvComment.writeToFile(binWriter);

            binWriter.Write((int)MVFileFid.MVEND);
        } // write to file

        /// <summary>
        /// lists names for a message: all of them if not more than Const_MaxCheckedNameListLength, otherwise only their number
        /// </summary>
        private static string getNameListString(List<string> names) {
            if (names.Count <= Const_MaxCheckedNameListLength)
                return "[" + string.Join("], [", names) + "]";
            return names.Count.ToString() + " Definitionen";
        }

        /// <summary>
        /// check whether a constant name is used as variable of a function or a conformal mapping (not case sensitive)
        /// </summary>
        /// <returns>true, if the name is not used as variable</returns>
        public bool checkConstantInFcts(string constName, out string rc_Str) {
            List<string> users = mvFctList.Where(x => string.Compare(x.variable, constName, true) == 0).Select(x => x.name)
                .Concat(mvMapList.Where(x => string.Compare(x.variable, constName, true) == 0).Select(x => x.name)).ToList();
            rc_Str = users.Count == 0 ? string.Empty
                : "Der Name [" + constName + "] wird als Variable verwendet in: " + getNameListString(users) + "\r\n";
            return users.Count == 0;
        }

        /// <summary>
        /// check whether a function or mapping variable is already defined as constant (not case sensitive)
        /// </summary>
        /// <returns>true, if the variable is not in the constant list</returns>
        public bool checkVariableInConstantList(string variable, out string rc_Str) {
            MVConstDefinition constDef = mvConstList.Find(x => string.Compare(x.name, variable, true) == 0);
            rc_Str = constDef == null ? string.Empty
                : "Die Variable [" + variable + "] ist bereits als Konstante [" + constDef.name + "] definiert!\r\n";
            return constDef == null;
        }

        /// <summary>
        /// check constants, functions and mappings for names that differ only in case from another one,
        /// and for variables that are also defined as constants
        /// </summary>
        /// <returns>true, if nothing was found</returns>
        public bool checkListsForNonCaseSensitiveDuplicates(out string rc_Str) {
            List<string> names = mvConstList.Select(x => x.name).Concat(mvFctList.Select(x => x.name)).Concat(mvMapList.Select(x => x.name)).ToList();
            List<string> duplicates = names.GroupBy(x => x.ToLower()).Where(g => g.Count() > 1).Select(g => string.Join(" / ", g)).ToList();
            string varStr;
            List<string> variableClashes = mvFctList.Select(x => x.variable).Concat(mvMapList.Select(x => x.variable))
                .Distinct().Where(x => !checkVariableInConstantList(x, out varStr)).ToList();
            rc_Str = string.Empty;
            if (duplicates.Count > 0) {
                rc_Str += "Namen ohne Unterscheidung von Groß-/Kleinschreibung mehrfach vergeben:\r\n";
                foreach (string dup in duplicates.Take(Const_MaxDuplicatesToShow))
                    rc_Str += "\t- " + dup + "\r\n";
                if (duplicates.Count > Const_MaxDuplicatesToShow)
                    rc_Str += "\t- ...\r\n";
            }
            if (variableClashes.Count > 0)
                rc_Str += "Als Konstante definierte Variablen: " + getNameListString(variableClashes) + "\r\n";
            return rc_Str.Length == 0;
        }

    } // class MVModel
} // namesane
