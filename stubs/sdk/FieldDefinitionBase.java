// Stands in for the FIT SDK file FieldDefinitionBase.java.
