/*
 * Parses the command line, reads a Types sheet and one or more Messages sheets from CSV into the
 * static Profile, and writes one code bundle per requested language. Reading runs in a fixed
 * order. Types come first, so that mesg_num, the file type's values and the field types exist when
 * messages are read. Messages follow, and a message repeated in a later sheet is merged into the
 * one already read. Every file, message and field keeps its raw product cells in the static cells
 * map until all sheets are read; only then are the cells parsed once per product, driven by the
 * shared Config.ProductIndex. BASE config files are applied after reading, and Java bundles are
 * then compiled with javac and packed with jar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FitGen
{
    // FitGen reads a FIT profile (its Types and Messages sheets, saved as CSV), the configuration of
    // each product held in the sheets' product columns and BASE config files, then writes the SDK
    // bundle of each language for a release profile and a product.
    public class Program
    {
        /// <summary>
        /// Printed after every error message, whether it comes from Fail or from an exception
        /// caught in Main.
        /// </summary>
        private const string Usage = "Usage: FitGen -version <major.minor> [-out <folder>] [-lang <language>]... [-profile <name>] [-product <name>] [-base <BASE config.csv>]... <Types.csv> <Messages.csv> [<Messages.csv>]...";

        /// <summary>
        /// Shared by every class through Program.Config; ProductIndex picks the entry of
        /// Profile.Configs that Profile.Config returns.
        /// </summary>
        public static ProgramConfig Config { get; private set; } = new ProgramConfig();

        public static Profile Profile { get; set; }

        #region Main
        /// <summary>
        /// Run returns 0 on success and 1 on any checked failure. Exceptions thrown while reading,
        /// such as an unknown base type, a bad number or a malformed hex value, are caught here,
        /// printed with the usage, and also give exit code 1.
        /// </summary>
        public static int Main( string[] args )
        {
            try
            {
                return Run( args );
            }
            catch ( Exception e )
            {
                Console.Error.Write( "ERROR {0}\n{1}\n", e.Message, Usage );
                return 1;
            }
        }

        /// <summary>
        /// Any argument that does not start with '-' is a sheet, kept in order; every option
        /// consumes the next argument as its value. Repeated -lang and -base options accumulate, so
        /// "-lang c -lang cs" writes two bundles. All arguments are checked before any sheet is
        /// read.
        /// </summary>
        private static int Run( string[] args )
        {
            string version = null, outFolder = ".", profileName = "", productName = null;
            List<string> languages = new List<string>();
            List<string> baseFiles = new List<string>();
            List<string> sheets = new List<string>();

            for ( int i = 0; i < args.Length; i++ )
            {
                if ( !args[i].StartsWith( "-" ) )
                {
                    sheets.Add( args[i] );
                    continue;
                }
                // An option given as the last argument has no value to take.
                if ( i + 1 >= args.Length )
                    return Fail( "missing value for option " + args[i] );
                // The pre-increment moves i onto the value, so the option name is now args[i - 1]
                // and the loop resumes after the value.
                string value = args[++i];
                switch ( args[i - 1] )
                {
                    case "-version": version = value; break;
                    case "-out": outFolder = value; break;
                    case "-lang": languages.Add( value ); break;
                    case "-profile": profileName = value; break;
                    case "-product": productName = value; break;
                    case "-base": baseFiles.Add( value ); break;
                    default: return Fail( "unknown option " + args[i - 1] );
                }
            }

            Version profileVersion;
            // Version.TryParse needs at least a major and a minor part: "21.188" parses, while
            // "21" alone fails and stops the run.
            if ( version == null || !Version.TryParse( version, out profileVersion ) )
                return Fail( "-version <major.minor> is required" );
            // sheets[0] is always read as the Types sheet and every later sheet as a Messages
            // sheet, so fewer than two cannot form a profile.
            if ( sheets.Count < 2 )
                return Fail( "a Types sheet and at least one Messages sheet are required" );
            foreach ( string language in languages )
            {
                // Languages lists the accepted names; any other name fails here, before output is
                // written.
                if ( Array.IndexOf( Languages, language ) < 0 )
                    return Fail( "unknown language " + language );
            }
            // Sheets and BASE files are checked up front, so a missing file is reported with a
            // message instead of failing partway through reading.
            foreach ( string sheet in sheets.Concat( baseFiles ) )
            {
                if ( !System.IO.File.Exists( sheet ) )
                    return Fail( "cannot read " + sheet );
            }

            Profile = new Profile();
            Profile.ProfileVersion = profileVersion;
            // Only these two exact names mark the profile internal; any other name, including the
            // empty default, leaves IsInternal false.
            Profile.IsInternal = profileName == "Internal" || profileName == "Internal+Custom";
            ReadProfile( sheets );

            // Without -product, the first config is used. Configs hold the product columns in the
            // order they first appear across the Messages sheets, or a single unnamed config when
            // no sheet has product columns. FindIndex gives -1 when no column carries the name.
            int productIndex = productName == null ? 0 : Profile.Configs.FindIndex( config => config.Name == productName );
            if ( productIndex < 0 )
                return Fail( "no product column names " + productName );

            if ( baseFiles.Count > 0 )
            {
                // BASE files are applied after every sheet and product cell has been read, so they
                // act on the complete profile.
                BaseConfig baseConfig = new BaseConfig( Profile );
                if ( !baseConfig.LoadBaseConfigFiles( baseFiles ) )
                    return Fail( "cannot apply the BASE config files" );
                baseConfig.ApplyBaseConfigToProfile();
            }
            // ReadProfile leaves ProductIndex on the last product it read, so it is set here to
            // the chosen product before any bundle is written.
            Config.ProductIndex = productIndex;
            Config.MesgIndex = 0;

            // With no -lang, every language is written in the order of Languages. The run stops at
            // the first bundle that fails and returns 1.
            foreach ( string language in languages.Count > 0 ? languages.ToArray() : Languages )
            {
                if ( !WriteBundle( language, Path.Combine( outFolder, language ), profileName ) )
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 so callers can return its result directly as the exit code.
        /// </summary>
        private static int Fail( string message )
        {
            Console.Error.Write( "ERROR {0}.\n{1}\n", message, Usage );
            return 1;
        }
        #endregion

        #region Reading the profile
        // Reads the Types sheet and the Messages sheets, then the product cells of each product
        private static void ReadProfile( List<string> sheets )
        {
            // Clears the product cells left by an earlier read, so no stale entries carry over
            // when the static Program is run again.
            cells.Clear();
            ReadTypes( System.IO.File.ReadAllText( sheets[0] ) );
            for ( int i = 1; i < sheets.Count; i++ )
                ReadMesgs( System.IO.File.ReadAllText( sheets[i] ) );
            // When no sheet has product columns, one config with an empty name, alignment 1 and no
            // padding stands in. Cell then finds nothing for it, so every item reads empty product
            // cells.
            if ( Profile.Configs.Count == 0 )
                Profile.Configs.Add( new ProfileConfig( "" ) );

            // Runs only after every Messages sheet has been read and merged, so each message is
            // mapped with its final set of fields.
            foreach ( Mesg mesg in Profile.Mesgs )
                mesg.MapSubFields();

            // Each product sets ProductIndex first, because Profile.Config, and with it the
            // product name used to look up cells, is chosen by that index. Files are read before
            // messages, and messages before fields, so each field is read with its message's
            // config already filled in for the same product.
            for ( int productIndex = 0; productIndex < Profile.Configs.Count; productIndex++ )
            {
                Config.ProductIndex = productIndex;
                Config.MesgIndex = 0;
                string product = Profile.Config.Name;
                foreach ( File file in Profile.Files )
                    file.Config.Read( Cell( file, product ) );
                foreach ( Mesg mesg in Profile.Mesgs )
                    mesg.Config.Read( Cell( mesg, product ) );
                foreach ( Mesg mesg in Profile.Mesgs )
                {
                    foreach ( Field field in mesg.fields )
                        field.Config.Read( Cell( field, product ), mesg.Config );
                }
            }
        }

        /// <summary>
        /// Row 0 is the header. A row with a type name starts a new type, and each following row
        /// with a value name adds a value to it until the next type row. Rows before the first
        /// type, and rows without a value name, are skipped.
        /// </summary>
        private static void ReadTypes( string text )
        {
            CSVReader csv = new CSVReader();
            csv.Read( text );
            int typeNameCol = csv.FindCol( "Type Name" ), baseTypeCol = csv.FindCol( "Base Type" );
            int valueNameCol = csv.FindCol( "Value Name" ), valueCol = csv.FindCol( "Value" );
            Dictionary<int, ProfileConfig> products = GetProducts( csv );
            Type type = null;

            for ( int row = 1; row < csv.Rows; row++ )
            {
                if ( csv.Get( row, typeNameCol ) != "" )
                {
                    type = new Type( GetBaseType( csv.Get( row, baseTypeCol ), csv.Get( row, typeNameCol ) ) );
                    type.Name = csv.Get( row, typeNameCol );
                    Profile.Types.Add( type );
                }
                else if ( type != null && csv.Get( row, valueNameCol ) != "" )
                {
                    TypeValue value = new TypeValue();
                    value.Type = type;
                    value.Name = csv.Get( row, valueNameCol );
                    string number = csv.Get( row, valueCol ).Trim();
                    // A hex value is stored as a decimal string, so "0x10" becomes "16". Any other
                    // value is kept as written after trimming.
                    value.Value = number.StartsWith( "0x" ) ? Convert.ToInt64( number.Substring( 2 ), 16 ).ToString() : number;
                    type.Values.Add( value );
                    // Each value of the type named "file" also adds a File, whose product cells
                    // come from the same row.
                    if ( type.Name == "file" )
                        SetCells( Profile.Files.AddFileWithType( value.Name ), csv, row, products );
                }
            }
        }

        private static void ReadMesgs( string text )
        {
            CSVReader csv = new CSVReader();
            csv.Read( text );
            int mesgNameCol = csv.FindCol( "Message Name" ), fieldNumCol = csv.FindCol( "Field Def #" ), fieldNameCol = csv.FindCol( "Field Name" );
            int typeCol = csv.FindCol( "Field Type" ), arrayCol = csv.FindCol( "Array" ), commentCol = csv.FindCol( "Comment" );
            int refNameCol = csv.FindCol( "Ref Field Name" ), refValueCol = csv.FindCol( "Ref Field Value" );
            Dictionary<int, ProfileConfig> products = GetProducts( csv );
            // Product columns are matched across sheets by name; a product not seen before is
            // appended, so product order follows first appearance.
            foreach ( ProfileConfig product in products.Values )
            {
                if ( !Profile.Configs.Exists( config => config.Name == product.Name ) )
                    Profile.Configs.Add( product );
            }

            List<Mesg> mesgs = new List<Mesg>();
            Mesg mesg = null;
            Field field = null;
            // When the Types sheet has no mesg_num type, this is null and every named row is read
            // as a message.
            Type mesgNum = Profile.Types.Get( "mesg_num" );
            for ( int row = 1; row < csv.Rows; row++ )
            {
                string fieldName = csv.Get( row, fieldNameCol );
                // A named row that is not a mesg_num value is a section heading. Clearing mesg
                // makes the following field rows be skipped until the next real message row.
                if ( csv.Get( row, mesgNameCol ) != "" && mesgNum != null && mesgNum.GetValue( csv.Get( row, mesgNameCol ) ) == null )
                {
                    mesg = null; // A section heading: a name that is not a message number
                    field = null;
                }
                else if ( csv.Get( row, mesgNameCol ) != "" )
                {
                    mesg = new Mesg();
                    mesg.Name = csv.Get( row, mesgNameCol );
                    mesg.Comment = csv.Get( row, commentCol );
                    mesgs.Add( mesg );
                    field = null;
                    SetCells( mesg, csv, row, products );
                }
                else if ( mesg != null && fieldName != "" && csv.Get( row, fieldNumCol ) != "" )
                {
                    field = new Field( mesg, GetType( csv.Get( row, typeCol ), fieldName ) );
                    field.Name = fieldName;
                    field.Num = Convert.ToInt32( csv.Get( row, fieldNumCol ) );
                    field.Comment = csv.Get( row, commentCol );
                    string array = csv.Get( row, arrayCol ).Trim( ' ', '[', ']' );
                    // Spaces and brackets are trimmed first. A blank cell gives -1, "[N]" gives 0,
                    // and "[4]" gives 4.
                    field.Array = array == "" ? -1 : array == "N" ? 0 : Convert.ToInt32( array );
                    field.Scale = GetNumber( csv, row, "Scale", 1 );
                    field.Offset = GetNumber( csv, row, "Offset", 0 );
                    field.Units = GetUnits( csv, row );
                    // Only a cell of exactly "1" marks the field accumulated; a list such as "1,0"
                    // belongs to the components, and GetComponents reads it there.
                    field.IsAccumulated = csv.Get( row, csv.FindCol( "Accumulate" ) ) == "1";
                    field.Components.AddRange( GetComponents( csv, row ) );
                    mesg.SetField( field );
                    SetCells( field, csv, row, products );
                }
                else if ( field != null && fieldName != "" )
                {
                    SubField subField = new SubField( GetType( csv.Get( row, typeCol ), fieldName ) );
                    subField.Name = fieldName;
                    subField.Scale = GetNumber( csv, row, "Scale", 1 );
                    subField.Offset = GetNumber( csv, row, "Offset", 0 );
                    subField.Units = GetUnits( csv, row );
                    subField.Components.AddRange( GetComponents( csv, row ) );
                    // Each map pairs the i-th Ref Field Name with the i-th Ref Field Value, so
                    // "a,b" with "x,y" gives the maps a=x and b=y.
                    for ( int i = 0; i < csv.GetNumValues( row, refNameCol ); i++ )
                    {
                        SubFieldMap map = new SubFieldMap();
                        map.Name = csv.Get( row, refNameCol, i ).Trim();
                        map.ValueName = csv.Get( row, refValueCol, i ).Trim();
                        subField.Maps.Add( map );
                    }
                    field.SetSubfield( subField );
                }
            }

            // A message already read takes the later sheet's fields and product cells
            foreach ( Mesg newMesg in mesgs )
            {
                Mesg existing = Profile.Mesgs.Get( newMesg.Name );
                if ( existing == null )
                {
                    Profile.Mesgs.Add( newMesg );
                    continue;
                }
                existing.Set( newMesg );
                MergeCells( newMesg, existing );
                foreach ( Field newField in newMesg.fields )
                    MergeCells( newField, existing.GetField( newField.Name ) );
            }
        }

        // The components of a field or subfield, each with its own value from the comma lists
        private static List<FieldComponent> GetComponents( CSVReader csv, int row )
        {
            // The i-th component name is paired with the i-th value of Scale, Offset, Units, Bits
            // and Accumulate. With Components "a,b" and Bits "8,12", a gets 8 bits and b gets 12.
            // A blank entry falls back to scale 1, offset 0 or 0 bits.
            List<FieldComponent> components = new List<FieldComponent>();
            int componentsCol = csv.FindCol( "Components" );
            for ( int i = 0; i < csv.GetNumValues( row, componentsCol ); i++ )
            {
                FieldComponent component = new FieldComponent();
                component.Name = csv.Get( row, componentsCol, i ).Trim();
                component.Scale = GetNumber( csv.Get( row, csv.FindCol( "Scale" ), i ), 1 );
                component.Offset = GetNumber( csv.Get( row, csv.FindCol( "Offset" ), i ), 0 );
                component.Units = csv.Get( row, csv.FindCol( "Units" ), i ).Trim();
                component.Bits = (int)GetNumber( csv.Get( row, csv.FindCol( "Bits" ), i ), 0 );
                component.IsAccumulated = csv.Get( row, csv.FindCol( "Accumulate" ), i ).Trim() == "1";
                components.Add( component );
            }
            return components;
        }

        // A field keeps a scale or offset only where its cell holds a single value
        private static double GetNumber( CSVReader csv, int row, string column, double defaultValue )
        {
            // Scale "100" gives 100, while "100,16" gives the default. A list belongs to the
            // components, not to the field itself.
            int col = csv.FindCol( column );
            return csv.GetNumValues( row, col ) == 1 ? GetNumber( csv.Get( row, col ), defaultValue ) : defaultValue;
        }

        private static string GetUnits( CSVReader csv, int row )
        {
            int col = csv.FindCol( "Units" );
            // Units follow the same rule as Scale and Offset: a list of units leaves the field
            // with none.
            return csv.GetNumValues( row, col ) == 1 ? csv.Get( row, col ) : "";
        }

        private static double GetNumber( string value, double defaultValue )
        {
            // Invariant culture makes "0.5" parse whatever the machine's locale. Text that is not
            // a number throws, and Main reports the exception.
            return value.Trim() == "" ? defaultValue : double.Parse( value, CultureInfo.InvariantCulture );
        }

        private static int GetBaseType( string baseTypeName, string name )
        {
            // A negative result marks an unknown base type name. The item's name is added to the
            // exception so the failing row can be found.
            int baseType = Type.GetBaseType( baseTypeName );
            if ( baseType < 0 )
                throw new Exception( "Unknown base type " + baseTypeName + " of " + name + "." );
            return baseType;
        }

        // A field's type is a profile type or a base type
        private static Type GetType( string typeName, string name )
        {
            // A name defined in the Types sheet wins; any other name must be a base type, or
            // GetBaseType throws.
            return Profile.Types.Get( typeName ) ?? new Type( GetBaseType( typeName, name ) );
        }

        // The product columns of a sheet: the columns after 'Products:', each with the product its header names
        private static Dictionary<int, ProfileConfig> GetProducts( CSVReader csv )
        {
            Dictionary<int, ProfileConfig> products = new Dictionary<int, ProfileConfig>();
            // Without a "Products:" column, productsCol is -1, the loop stops at once and the
            // sheet has no products. Columns with a blank header are skipped. Each entry is keyed
            // by column index.
            int productsCol = csv.FindCol( "Products:" );
            List<string> header = csv.GetRow( 0 );
            for ( int col = productsCol + 1; productsCol >= 0 && col < header.Count; col++ )
            {
                if ( header[col].Trim() != "" )
                    products[col] = new ProfileConfig( header[col] );
            }
            return products;
        }

        /// <summary>
        /// Cells are keyed by product name, so a later column with the same product name overwrites
        /// an earlier one. Any cells stored before for the item are replaced.
        /// </summary>
        private static void SetCells( object item, CSVReader csv, int row, Dictionary<int, ProfileConfig> products )
        {
            Dictionary<string, string> itemCells = new Dictionary<string, string>();
            foreach ( KeyValuePair<int, ProfileConfig> product in products )
                itemCells[product.Value.Name] = csv.Get( row, product.Key );
            cells[item] = itemCells;
        }

        private static void MergeCells( object from, object to )
        {
            // Returns at once when source and target are the same object, since there is nothing
            // to copy.
            if ( from == to )
                return;
            if ( !cells.ContainsKey( to ) )
                cells[to] = new Dictionary<string, string>();
            foreach ( KeyValuePair<string, string> cell in cells[from] )
            {
                // A blank cell in the later sheet keeps the earlier value instead of erasing it.
                if ( cell.Value != "" )
                    cells[to][cell.Key] = cell.Value;
            }
        }

        /// <summary>
        /// An item without cells, or a product it has no cell for, reads as an empty string. Found
        /// cells are trimmed.
        /// </summary>
        private static string Cell( object item, string product )
        {
            string cell;
            if ( cells.ContainsKey( item ) && cells[item].TryGetValue( product, out cell ) )
                return cell.Trim();
            return "";
        }
        #endregion

        #region Writing the bundles
        /// <summary>
        /// Languages and ResourceClasses are parallel arrays: the index of a language name picks
        /// its resource class.
        /// </summary>
        private static readonly string[] Languages = { "c", "cpp", "cs", "java", "js", "py", "swift", "objcpp" };
        private static readonly System.Type[] ResourceClasses = {
            typeof( FitProfileResourcesC ), typeof( FitProfileResourcesCpp ), typeof( FitProfileResourcesCSharp ), typeof( FitProfileResourcesJava ),
            typeof( FitProfileResourceJavaScript ), typeof( FitProfileResourcePython ), typeof( FitProfileResourcesSwift ), typeof( FitProfileResourcesObjcpp ) };

        // Writes every list of the language's resource class: the root list to its folder, every other
        // list to the folder named after it
        private static bool WriteBundle( string language, string folder, string profileName )
        {
            // Byte alignment is switched on only while the C bundle is written, and switched off
            // again at the end of this method.
            Config.OutputUsesByteAlignment = language == "c";
            CodeBuilder codeBuilder = new CodeBuilder( Profile );
            List<string> javaSources = new List<string>();
            // Every public static method that returns a FitProfileResource is one file list; other
            // methods of the class are skipped.
            foreach ( MethodInfo method in ResourceClasses[Array.IndexOf( Languages, language )].GetMethods( BindingFlags.Public | BindingFlags.Static ) )
            {
                if ( method.ReturnType != typeof( FitProfileResource ) )
                    continue;
                // RootFiles and PackageFiles go straight into the language folder. Any other list
                // goes into a subfolder named after the method without "Files", so a method
                // SrcFiles writes to <folder>/Src.
                string listFolder = method.Name == "RootFiles" || method.Name == "PackageFiles" ? folder : Path.Combine( folder, method.Name.Replace( "Files", "" ) );
                Directory.CreateDirectory( listFolder );
                codeBuilder.Write( listFolder, ( (FitProfileResource)method.Invoke( null, null ) ).GetFiles( profileName ) );
                // A *.java pattern is recorded for every list folder whatever the language; the
                // patterns are used only when the Java bundle is built.
                javaSources.Add( Path.Combine( listFolder, "*.java" ) );
            }
            Config.OutputUsesByteAlignment = false;
            Console.WriteLine( "Wrote " + folder );
            // Only the Java bundle is compiled; every other language succeeds once its files are
            // written.
            return language != "java" || BuildJava( folder, javaSources.ToArray() );
        }

        // Compiles the Java bundle with javac and packs its classes into fit.jar
        private static bool BuildJava( string folder, string[] sourcePatterns )
        {
            // Made a full path so the class output folder does not depend on the working directory
            // of javac.
            string classes = Path.GetFullPath( Path.Combine( folder, "classes" ) );
            Directory.CreateDirectory( classes );
            JavaCompileArgs compileArgs = new JavaCompileArgs();
            compileArgs.Args = "-encoding UTF-8 -d \"" + classes + "\"";
            compileArgs.SourcePatterns = sourcePatterns;
            // Each source file is quoted so paths with spaces stay single arguments. A javac
            // failure stops the build before jar runs.
            if ( !RunTool( "javac", compileArgs.Args + " " + string.Join( " ", compileArgs.Files.ConvertAll( file => "\"" + file + "\"" ) ), "." ) )
                return false;

            JavaArchiveArgs archiveArgs = new JavaArchiveArgs();
            archiveArgs.Options = "f";
            archiveArgs.Manifest = Path.GetFullPath( Path.Combine( folder, "Fit", "Manifest.txt" ) );
            archiveArgs.Output = Path.GetFullPath( Path.Combine( folder, "fit.jar" ) );
            archiveArgs.ClassPatterns = new string[] { "com/garmin/fit/*.class" };
            // The process-wide current directory is switched only while the argument list is
            // built, and the finally block restores it even when that throws.
            string currentDirectory = Directory.GetCurrentDirectory();
            List<string> argsList;
            try
            {
                Directory.SetCurrentDirectory( classes ); // The class patterns are relative to the classes folder
                argsList = archiveArgs.ArgsList;
            }
            finally
            {
                Directory.SetCurrentDirectory( currentDirectory );
            }
            // Each argument string is one jar run in the classes folder. The first failing run
            // stops the build.
            foreach ( string args in argsList )
            {
                if ( !RunTool( "jar", args, classes ) )
                    return false;
            }
            Console.WriteLine( "Wrote " + archiveArgs.Output );
            return true;
        }

        /// <summary>
        /// Returns true only when the tool exits with 0. A tool that cannot be started, for example
        /// one missing from the path, is caught and reported, and gives false.
        /// </summary>
        private static bool RunTool( string tool, string args, string workingDirectory )
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo( tool, args );
                startInfo.WorkingDirectory = workingDirectory;
                using ( Process process = Process.Start( startInfo ) )
                {
                    process.WaitForExit();
                    if ( process.ExitCode == 0 )
                        return true;
                    Console.Error.Write( "ERROR {0} failed with exit code {1}.\n", tool, process.ExitCode );
                }
            }
            catch ( Exception e )
            {
                Console.Error.Write( "ERROR cannot run {0}: {1}\n", tool, e.Message );
            }
            return false;
        }
        #endregion

        #region Fields
        // The product cells of each file, message and field, by product name
        private static Dictionary<object, Dictionary<string, string>> cells = new Dictionary<object, Dictionary<string, string>>();
        #endregion
    }
}
