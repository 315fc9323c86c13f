// Stands in for the FIT SDK file ActivityFileValidationResult.java.
