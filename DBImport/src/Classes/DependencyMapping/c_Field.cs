/*
 * Groups a reader template's items into tables of fields. An item with external dependencies
 * becomes a field in every table those dependencies name. Any other item becomes a field of the
 * template's own dbTableName, keyed by its Name. Tables and their fields are held in Hashtables
 * keyed by name.
 */
using System;
using System.Collections;


namespace DBImport.Classes.DependencyMapping
{
    public class Field
    {
        public string Name;
        /// <summary>
        /// The template item that the field came from.
        /// </summary>
        public c_ctlReaderTemplateItem Source;

        public Field()
        {
        }
    }


    public class Table
    {
        public string TableName;
        public Hashtable Fields;

        public Table()
        {
            Fields = new Hashtable();
        }
    }


    public class Tables
    {
        public Hashtable tables;

        public Tables(c_ctlReaderTemplate ctlr)
        {
            tables = new Hashtable();

            foreach( c_ctlReaderTemplateItem itm in ctlr.items ){
                if ( itm.ExternalTableDependency.Count > 0 ) {
                    foreach ( c_ctlReaderTemplateExternalDependency ext in itm.ExternalTableDependency ) { 
                            if ( !tables.Contains( ext.TableName ) ){
                                Table t = new Table();
                                t.TableName = ext.TableName;
                                tables.Add( t.TableName, t );
                            }
		

                            // The first item naming a given table and field keeps the entry; later
                            // duplicates are ignored, so Source points at the earliest item.
                            if ( !((Table)tables[ext.TableName]).Fields.ContainsKey( ext.FieldName ) ){
                                Field f = new Field();
                                f.Name = ext.FieldName;
                                f.Source = itm;
							
                                ((Table)tables[ext.TableName]).Fields.Add( f.Name, f);
                            }
					
                    }
				
                }else{
				
                    // Items without dependencies all share the table named by ctlr.dbTableName.
                    if ( !tables.Contains( ctlr.dbTableName ) ){
                        Table t = new Table();
                        t.TableName = ctlr.dbTableName;
                        tables.Add( t.TableName, t );
                    }
		

                    if ( !((Table)tables[ctlr.dbTableName]).Fields.ContainsKey( itm.Name ) ){
                        Field f = new Field();
                        f.Name = itm.Name;
                        f.Source = itm;
							

                        ((Table)tables[ctlr.dbTableName]).Fields.Add( f.Name, f);
                    }
                }
            }
        }
    }
}
