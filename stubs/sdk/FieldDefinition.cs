// Stands in for the FIT SDK file FieldDefinition.cs.
