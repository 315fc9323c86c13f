// Stands in for the FIT SDK file FieldBase.cs.
