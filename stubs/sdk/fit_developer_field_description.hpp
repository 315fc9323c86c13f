// Stands in for the FIT SDK file fit_developer_field_description.hpp.
