// Stands in for the FIT SDK file FieldDefinition.java.
